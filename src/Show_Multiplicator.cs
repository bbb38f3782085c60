using UnityEngine;
using UnityEngine.UI;

public class Show_Multiplicator : MonoBehaviour
{
    private Text multiplicatorView;

    // Use this for initialization
    void Start()
    {
        multiplicatorView = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Redrawn every frame so resets made by other scripts show up right away.
        multiplicatorView.text = "x" + Score_Multiplicator.multiplicator;
    }
}
