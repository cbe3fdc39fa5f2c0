/*
 * On start, loops a bouncing scale between the current size and scaleValue on x and y, lasting
 * time seconds after delay.
 */
using UnityEngine;

public class ScaleTo : MonoBehaviour
{

    public float scaleValue = 1.1f;
    public float time = 1;
    public float delay = 0;

    void Start()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(scaleValue, scaleValue, 0), "Time", time, "Delay", delay, "easetype", iTween.EaseType.easeOutBounce, "looptype", iTween.LoopType.pingPong)); 
    }
}
