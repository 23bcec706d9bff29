/*
 * Treats the Base-tagged objects as graph nodes, where each baseManager has a nodeID and a
 * nodesInReach array of neighbour IDs. The bases are gathered once in Awake. The static helpers
 * turn IDs into objects, flag neighbours as highlighted and test for direct adjacency.
 */
using System.Collections;
using UnityEngine;

public class sceneGraph : MonoBehaviour
{
    public static GameObject[] basesInTheScene;

    void Awake()
    {
        basesInTheScene = GameObject.FindGameObjectsWithTag("Base");
    }

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1.0f);
    }

    void debugBases()
    {
        foreach (GameObject _base in basesInTheScene)
        {
            print(_base.name);
        }
    }

    public static void highlightNeighbours(GameObject _selectedBase)
    {
        for (int i = 0; i < _selectedBase.GetComponent<baseManager>().nodesInReach.Length; i++)
        {
            findObjectFromNodeID(_selectedBase.GetComponent<baseManager>().nodesInReach[i]).GetComponent<baseManager>().isHighlighted = true;
        }

    }

    /// <summary>
    /// Scans every base and returns the last one with this ID, or null if none has it.
    /// highlightNeighbours needs every ID in nodesInReach to match a base.
    /// </summary>
    public static GameObject findObjectFromNodeID(int _nodeID)
    {
        GameObject _returnValue = null;
        for (int i = 0; i < basesInTheScene.Length; i++)
        {
            if (basesInTheScene[i].GetComponent<baseManager>().nodeID == _nodeID)
            {
                _returnValue = basesInTheScene[i];
            }
        }
        return _returnValue;
    }

    /// <summary>
    /// Only the sender's nodesInReach is checked, so reach is one hop and one-directional. With a
    /// sender reaching {2, 5}, a receiver with nodeID 5 returns true even if its own list does not
    /// include the sender.
    /// </summary>
    public static bool checkPathBetweenBases(GameObject _recieverBase, GameObject _senderBase)
    {
        int _tappedNodeId = _recieverBase.GetComponent<baseManager>().nodeID;
        int[] _neighbourNodeIdArray = _senderBase.GetComponent<baseManager>().nodesInReach;
        int controlNumber = 0;

        for (int i = 0; i < _neighbourNodeIdArray.Length; i++)
        {
            if (_neighbourNodeIdArray[i] == _tappedNodeId)
            {
                controlNumber++;
            }
        }

        if (controlNumber == 0)
        {
            return false;
        }
        else
        {
            return true;
        }

    }


}
