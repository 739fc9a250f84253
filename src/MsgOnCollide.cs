/*
 * Relays 2D collision and trigger events to the other object through SendMessage, using
 * configurable method names and string arguments, and can remove this object after a collision
 * through the pool or Destroy.
 */
using UnityEngine;

public class MsgOnCollide : MonoBehaviour {
	public bool destroyOnHit;
	public bool poolManaged = false;
	public string methodCol = "OnHit";
	public string methodDataCol = "OnHit";
	public string methodTrig = "OnTrig";
	public string methodDataTrig = "OnHit";
	public string methodTrigExit = "OnTrigExit";

	void OnCollisionEnter2D(Collision2D col){
			col.gameObject.SendMessage(methodCol, methodDataCol, SendMessageOptions.DontRequireReceiver);
		
		// Only collisions remove this object; triggers never do.
		if(destroyOnHit){
			Kill();
		}
	}

	void OnTriggerEnter2D(Collider2D col){
        col.gameObject.SendMessage(methodTrig, methodDataTrig,SendMessageOptions.DontRequireReceiver);

    }

    void OnTriggerExit2D(Collider2D col)
    {
        // Exit reuses the trigger-enter argument string.
        col.gameObject.SendMessage(methodTrigExit, methodDataTrig, SendMessageOptions.DontRequireReceiver);

    }

    public void Kill()
    {
        if (poolManaged)
        {
			PoolManager.Despawn(transform);
        }
        else
        {
            Destroy(gameObject);
        }
    }
}
