/*
 * When the script starts, it loads the level named by the static levelname.
 */
using UnityEngine;

public class SahneYukle : MonoBehaviour
{
    public static string levelname;

    void Start()
    {
        Application.LoadLevel(levelname);
    }
}
