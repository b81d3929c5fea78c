/*
 * Adds 20 to its own copy of the stored score on each trigger entry; nothing is saved.
 */
using UnityEngine;

public class RoofVehicle : MonoBehaviour {
    public int Points;
    void Start () {
        Points = PlayerPrefs.GetInt("Point2");
    }
    void OnTriggerEnter(Collider other)
    {
        Points += 20;
        print("qwerty");
    }
}
