/*
 * Spins the object about the Y axis by speed degrees on each physics step.
 */
using UnityEngine;

public class RotateObject : MonoBehaviour
{
public float speed;
private float y;


void FixedUpdate()
{
y=speed+y;
transform.eulerAngles=new Vector3(0,y,0);
}
}
