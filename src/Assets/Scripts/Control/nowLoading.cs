using UnityEngine;

public class nowLoading : MonoBehaviour
{
    public static bool canFade;

    void Awake()
    {
        canFade = false;
    }

    void Update()
    {
        if (canFade) // fade the overlay in over the half second before the scene loads
        {
            Color _color = GetComponent<Renderer>().material.color;
            _color.a = Mathf.Min(1.0f, _color.a + Time.deltaTime / 0.5f);
            GetComponent<Renderer>().material.color = _color;
        }
    }
}
