/*
 * Destroys this object once its target is missing or destroyed, but only after a 3 s grace period
 * from Start, during which a null target is tolerated.
 */
using System.Collections;
using UnityEngine;

public class waveCircleManager : MonoBehaviour
{
    internal GameObject target;

    bool runUpdate;

    IEnumerator Start()
    {
        runUpdate = false;
        yield return new WaitForSeconds(3.0f);
        runUpdate = true;
    }

    void Update()
    {
        if (runUpdate)
        {
            if (!target)
            {
                Destroy(this.gameObject);
            }
        }
    }

}
