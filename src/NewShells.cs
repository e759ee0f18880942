/*
 * Moves a shell through four one-frame steps of growing speed, then schedules its destruction.
 */
using UnityEngine;

public class NewShells : MonoBehaviour
{


    private int step;
    // Use this for initialization

    void Start()
    {
        step = 1;
    }

    // Update is called once per frame
    void Update()
    {
        if (step == 1)
        {
            step = 2;
            // Each branch advances step, so every move lasts exactly one frame, scaled by that
            // frame's deltaTime along local axes.
            transform.Translate(0, 4.35f * Time.deltaTime, 0);
        }
        else if (step == 2)
        {
            step = 3;
            transform.Translate(7.35f * Time.deltaTime, 5.75f * Time.deltaTime, 0);
        }
        else if (step == 3)
        {
            step = 4;
            transform.Translate(9.8f * Time.deltaTime, 7.8f * Time.deltaTime, 0);
        }
        else if (step == 4)
        {
            step = 5;
            transform.Translate(12.2f * Time.deltaTime, 9.6f * Time.deltaTime, 0);
        }
        else if (step == 5)
        {
            // Step stays at 5, so this branch runs every later frame.
            Destroy(gameObject, 3f);
        }
    }

}
