/*
 * On start, applies the static color and vinyl choice to the car. The shared body material takes
 * SELECTED_COLOR, so every renderer using it changes, and only vinals[SELECTED_VINAL] stays
 * active; an out-of-range index hides all.
 */
using UnityEngine;

public class VinalManager : MonoBehaviour
{
    public Material CarBodyMateril;
    public GameObject[] vinals;

    public static int SELECTED_VINAL = 0;
    public static Color SELECTED_COLOR;

    // Start is called before the first frame update
    void Start()
    {
        CarBodyMateril.color = SELECTED_COLOR;
        applyVinals(SELECTED_VINAL);
    }

    void applyVinals(int number)
    {
        for (int i = 0; i < vinals.Length; i++)
        {
            if(i == number)
            {
                vinals[i].SetActive(true);
            }
            else
            {
                vinals[i].SetActive(false);
            }
        }
    }
}
