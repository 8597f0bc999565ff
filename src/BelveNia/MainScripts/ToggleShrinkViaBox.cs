/*
 * While a Player-tagged collider is inside this trigger, disables the first ScalePressed on it,
 * and re-enables it on exit.
 */
using UnityEngine;

public class ToggleShrinkViaBox : MonoBehaviour {

    void OnTriggerEnter(Collider other) {

        if (other.tag == "Player") {

            other.GetComponents<ScalePressed>()[0].enabled = false;
        }
    }

    void OnTriggerExit(Collider other) {

        if (other.tag == "Player") {

            other.GetComponents<ScalePressed>()[0].enabled = true;
        }

    }
}
