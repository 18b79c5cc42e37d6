/*
 * Sets a shared static flag to 1 on trigger entry and 0 on exit.
 */
using UnityEngine;

[System.Serializable]
public partial class groundtrigger : MonoBehaviour
{
	public static int triggered;

	virtual public void OnTriggerEnter ( Collider other  )
	{
	triggered = 1;
	}

	virtual public void OnTriggerExit ( Collider other  )
	{
	triggered = 0;
	}
}
