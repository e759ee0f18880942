using UnityEngine;

/// <summary>
/// Shows the LineRenderer in third-person and hides it in first-person; if neither flag is set the
/// last state is kept.
/// </summary>
public class LineRendereHiderRobot : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Isfps is checked first, so if both flags are true the line stays hidden.
        if (CameraButton.Isfps == true)
        {
            gameObject.GetComponent<LineRenderer>().enabled = false;
        }
        else if(CameraButton.Istps == true)
        {
            gameObject.GetComponent<LineRenderer>().enabled = true;
        }
    }
}
