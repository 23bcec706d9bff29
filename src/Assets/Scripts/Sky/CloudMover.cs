/*
 * Moves a cloud sideways toward the opposite edge and destroys it once x leaves the range -25 to
 * 25.
 */
using UnityEngine;

public class CloudMover : MonoBehaviour
{
    float speed;
    float dir;

    // Use this for initialization
    void Awake()
    {
        // The integer overload gives a speed from 2 to 11. At speed 4, a cloud moves 0.4 units per
        // second in x and 0.14 in z.
        speed = Random.Range(2, 12);
        if (transform.position.x >= 0f)
            dir = -1.0f;
        else
            dir = 1.0f;

    }

    // Update is called once per frame
    void Update()
    {

        transform.position += new Vector3(0.1f * dir, 0.0f, 0.035f) * Time.deltaTime * speed;

        if (transform.position.x > 25f || transform.position.x < -25f)
        {
            Destroy(this.gameObject);
        }

    }
}
