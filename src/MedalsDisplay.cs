/*
 * Empty MonoBehaviour: Start and Update do nothing, so attaching it has no effect.
 */
using UnityEngine;

public class MedalsDisplay : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
    }
}
