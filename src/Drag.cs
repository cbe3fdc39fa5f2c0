/*
 * Lets the player drag food pieces with the mouse and drop each one onto its target once it enters
 * a rectangle chosen by the object's name or tag. OnMouseDown records the grip offset, hides the
 * cursor and stops the hint animations for that piece. OnMouseDrag moves the object every frame
 * and checks its drop rectangle. OnMouseUp shows the cursor again and sends some undropped pieces
 * back. A finished drop destroys this component, so OnDestroy restores the cursor and raises the
 * up event in place of OnMouseUp. Strawberry drops share counters on GameManager to pick one of
 * four slots on a cake and to end the sequence on the fourth.
 */
using UnityEngine;

//////////////// Attached to Food Article in Game Play screen /////////////////

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
    /// <summary>
    /// Only its z is read, as the depth passed to ScreenToWorldPoint; this class never assigns it,
    /// so it keeps its default of zero.
    /// </summary>
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the object and the cursor at press time, added back on every drag
    /// frame so the object keeps the spot it was grabbed by instead of centring on the cursor.
    /// </summary>
    private Vector3 offset;

    /// <summary>
    /// Raised on press, before any of the name-specific hint handling below.
    /// </summary>
    public event System.Action ActionDownEvent;
    /// <summary>
    /// Raised at the end of every drag frame, after the drop checks, including the frame in which a
    /// drop removes this component.
    /// </summary>
    public event System.Action ActionMoveEvent;
    /// <summary>
    /// Raised once per drag, from OnMouseUp, or from OnDestroy after a drop.
    /// </summary>
    public event System.Action ActionUpEvent;

    /// <summary>
    /// Unity calls this when the button is pressed over the BoxCollider that the RequireComponent
    /// attribute guarantees.
    /// </summary>
    void OnMouseDown()
    {
        // For example, an object at (2, 1) pressed where the cursor maps to world (1.5, 0.5) gets
        // an offset of (0.5, 0.5).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        // The cursor is hidden while dragging, and OnMouseUp, or OnDestroy after a drop, shows it
        // again.
        Cursor.visible = false;
        if (ActionDownEvent != null)
            ActionDownEvent();

        // The name and tag checks here are separate ifs, not else-ifs, so an object whose name and
        // tag both match runs both blocks.
        if (gameObject.name == "Cream")
        {
            // Reparenting to Scene_3 at press time makes the local target in OnMouseUp's return
            // move relative to Scene_3.
            gameObject.transform.parent = GameObject.Find("Scene_3").transform;
            // Hand pick icon Animation
            iTween.MoveTo(GameObject.Find("HandPick2"), iTween.Hash("x", -8.692863f, "y", 1.390859f, "time", 0.1f, "easetype", iTween.EaseType.linear)); 
        }

        // Pressing a piece stops its hint: the looping MoveTo on the indicator is stopped, the
        // indicator is parked at x 7.31, and the finger hint is scaled to zero.
        if(gameObject.name=="Slice")
        {
            // Slice Animation
            iTween.Stop(GameObject.Find("Indication"), "MoveTo");
            GameObject.Find("Indication").transform.position=new Vector2(7.31f,0);
            iTween.ScaleTo(GameObject.Find("SliceFinger"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); 
        }
        if (gameObject.name == "Slice2")
        {
            // Slice Animation 2
            iTween.ScaleTo(GameObject.Find("SliceFinger2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }

        // Die follows the same pattern, using Indication2 and Hand_Pick.
        if (gameObject.name == "Die")
        {
            //  Hand_Pick icon Animation
            iTween.Stop(GameObject.Find("Indication2"), "MoveTo");
            GameObject.Find("Indication2").transform.position = new Vector2(7.31f, 0);
           iTween.ScaleTo(GameObject.Find("Hand_Pick"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear)); 
        }

        if (gameObject.name == "Die2")
        {
            //  Hand_Pick icon Animation
            iTween.ScaleTo(GameObject.Find("Hand_Pick2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear));
        }

        // Strwbry and Cake1 only park Indication, and the strbry tag block below does the same for
        // Indication2.
        if (gameObject.name == "Strwbry")
        {
            // Indication Animation
            iTween.Stop(GameObject.Find("Indication"), "MoveTo");
            GameObject.Find("Indication").transform.position = new Vector2(7.31f, 0);
        }
        if (gameObject.name == "Cake1")
        {
            // Indication Animation
            iTween.Stop(GameObject.Find("Indication"), "MoveTo");
            GameObject.Find("Indication").transform.position = new Vector2(7.31f, 0);
        }
        if (gameObject.tag == "strbry")
        {
            // Indication Animation
            iTween.Stop(GameObject.Find("Indication2"), "MoveTo");
            GameObject.Find("Indication2").transform.position = new Vector2(7.31f, 0);
        }
    }

    /// <summary>
    /// Unity calls this every frame while the button stays held after OnMouseDown on this object.
    /// </summary>
    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
        // With an offset of (0.5, 0.5), a cursor at world (0, 0) puts the object at (0.5, 0.5).
        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

        transform.position = curPosition;

        // Each drop block tests the new world position against an open rectangle. For Slice, (0.2,
        // -1.0) is inside, while (1.73, -1.0) fails because the bounds are exclusive.
        if (gameObject.name == "Slice")
        {
            if (gameObject.transform.position.x > -1.56f && gameObject.transform.position.x < 1.73f)
            {
                if (gameObject.transform.position.y > -2.5f && gameObject.transform.position.y < -0.04f)
                {

                    // Destroy takes effect at the end of the frame, so the rest of this method,
                    // including ActionMoveEvent, still runs. From then on, no drag or mouse-up
                    // calls reach this component, and OnDestroy restores the cursor.
                    Destroy(gameObject.GetComponent<Drag>());

                    // With the component gone the cursor no longer moves the piece, so iTween
                    // snaps it to a fixed resting position.
                    iTween.MoveTo(gameObject, iTween.Hash("x", 0.4917145f, "y", -1.26711f, "time", 0.1f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

                    // Dropping Slice brings Die to a fixed point and starts Indication2 looping
                    // between two fixed points.
                    iTween.MoveTo(GameObject.Find("Die"), iTween.Hash("x", -1.96f, "y",-0.47f, "time", 0.3f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
                    iTween.ScaleTo(GameObject.Find("SliceFinger"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear));

                    GameObject.Find("Indication2").transform.position = new Vector2(-0.96f, -0.03f);
                    iTween.MoveTo(GameObject.Find("Indication2"), iTween.Hash("x", 0.51f, "y", -0.69f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
                }
            }
        }

        if (gameObject.name == "Die")
        {
            if (gameObject.transform.position.x > -1.56f && gameObject.transform.position.x < 1.73f)
            {
                if (gameObject.transform.position.y > -2.5f && gameObject.transform.position.y < -0.04f)
                {
                    Destroy(gameObject.GetComponent<Drag>());

                    iTween.MoveTo(gameObject, iTween.Hash("x", 0.3025935f, "y", -0.737572f, "time", 0.1f, "easetype", iTween.EaseType.linear));

                    iTween.ScaleTo(GameObject.Find("Hand_Pick"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); 

                    // Enabling the tk2dButton after the drop makes Die respond as a button from
                    // here on.
                    GameObject.Find("Die").GetComponent<tk2dButton>().enabled = true;

                    // Indication Animation
                    GameObject.Find("Indication2").transform.position=new Vector2(1.19f,0f);
                    // Indication2 is parked and then pulses between its size and 0.8 as a looping
                    // hint.
                    iTween.ScaleTo(GameObject.Find("Indication2"),iTween.Hash("x", 0.8f, "y",0.8f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
                }
            }
        }

        // Slice2 and Die2 repeat the Slice and Die drops with the same rectangle and targets,
        // using Die2, SliceFinger2 and Hand_Pick2 instead.
        if(gameObject.name=="Slice2")
        {
            if (gameObject.transform.position.x > -1.56f && gameObject.transform.position.x < 1.73f)
            {
                if (gameObject.transform.position.y > -2.5f && gameObject.transform.position.y < -0.04f)
                {
                    Destroy(gameObject.GetComponent<Drag>());

                    iTween.MoveTo(gameObject, iTween.Hash("x", 0.4917145f, "y", -1.26711f, "time", 0.1f, "delay", 0.1f, "easetype", iTween.EaseType.linear));

                    iTween.MoveTo(GameObject.Find("Die2"), iTween.Hash("x", -1.96f, "y",-0.47f, "time", 0.3f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); 
                    iTween.ScaleTo(GameObject.Find("SliceFinger2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
                }
            }
        }

        if (gameObject.name == "Die2")
        {
            if (gameObject.transform.position.x > -1.56f && gameObject.transform.position.x < 1.73f)
            {
                if (gameObject.transform.position.y > -2.5f && gameObject.transform.position.y < -0.04f)
                {
                    Destroy(gameObject.GetComponent<Drag>());

                    iTween.MoveTo(gameObject, iTween.Hash("x", 0.3025935f, "y", -0.737572f, "time", 0.1f, "easetype", iTween.EaseType.linear));

                    iTween.ScaleTo(GameObject.Find("Hand_Pick2"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); 

                    GameObject.Find("Die2").GetComponent<tk2dButton>().enabled = true;

                    // Indication Animation
                    GameObject.Find("Indication2").transform.position=new Vector2(1.19f,0f);
                }
            }
        }

        // Strwbry uses its own rectangle. On drop it snaps into place, HandPick goes to the same
        // point other drops use, and KnifeHand is moved in after 0.2 s.
        if (gameObject.name == "Strwbry")
        {
            if (gameObject.transform.position.x > -1.73f && gameObject.transform.position.x < 1.22f)
            {
                if (gameObject.transform.position.y > -2.63f && gameObject.transform.position.y < -0.11f)
                {
                    Destroy(gameObject.GetComponent<Drag>());

                    iTween.MoveTo(gameObject, iTween.Hash("x", -0.2579076f, "y", -1.292601f, "time", 0.2f, "easetype", iTween.EaseType.linear));

                    iTween.MoveTo(GameObject.Find("HandPick"), iTween.Hash("x", -8.692863f, "y", 1.390859f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
                    iTween.MoveTo(GameObject.Find("KnifeHand"), iTween.Hash("x", -0.205748f, "y", -2.910678f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear));
                }
            }
        }

        // Cake1 also loses its BoxCollider, so it cannot be pressed again, and it is reparented to
        // Scene_3 before it moves.
        if (gameObject.name == "Cake1")
        {
            if (gameObject.transform.position.x > -0.48f && gameObject.transform.position.x < 2.41f)
            {
                if (gameObject.transform.position.y > -2.01f && gameObject.transform.position.y < -0.08f)
                {
                    Destroy(gameObject.GetComponent<Drag>());
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    gameObject.transform.parent = GameObject.Find("Scene_3").transform;

                    iTween.MoveTo(gameObject, iTween.Hash("x", 0.3660638f, "y", -0.8898575f, "time", 0.2f, "easetype", iTween.EaseType.linear));

                    iTween.MoveTo(GameObject.Find("HandPick"), iTween.Hash("x", -8.692863f, "y", 1.390859f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // Hand Animation
                    iTween.MoveTo(GameObject.Find("Hand_T"), iTween.Hash("x", 4.036903f, "y", 0.434856f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // Hand Animation

                    //Indication
                    GameObject.Find("Indication2").transform.position = new Vector2(0.7011018f, 0.04835474f);
                    iTween.MoveTo(GameObject.Find("Indication2"), iTween.Hash("x", -0.117911f, "y", -0.4542212f, "time", 0.2f, "delay", 0.1f, "easetype", iTween.EaseType.linear, "loopType", iTween.LoopType.pingPong));
                }
            }
        }

        // Tagged strawberries share Cake1's rectangle. Each drop increments the shared
        // strbryCount, and the new count picks the slot: the third drop gives 3 and lands at local
        // (0.35, 0.33) on Cake1.
        if (gameObject.tag == "strbry")
        {
            if (gameObject.transform.position.x > -0.48f && gameObject.transform.position.x < 2.41f)
            {
                if (gameObject.transform.position.y > -2.01f && gameObject.transform.position.y < -0.08f)
                {
                    Destroy(gameObject.GetComponent<Drag>());
                    Destroy(gameObject.GetComponent<BoxCollider>());
                    GameObject.Find("Indication").transform.position = new Vector2(7.31f, 0f);

                    GameObject.Find("S_Sound").GetComponent<AudioSource>().Play();

                    // Counts above 4 match none of the blocks below, so such a drop only plays the
                    // sound and leaves the piece where it was released.
                    GameManager.Instance.strbryCount++;

                    // First strawberry animation logic
                    if (GameManager.Instance.strbryCount == 1)
                    {
                        // Parenting to Cake1 before the islocal MoveTo makes the target a spot on
                        // the cake, so the piece follows the cake if the cake moves later.
                        gameObject.transform.parent = GameObject.Find("Cake1").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject,iTween.Hash("x",-0.38f,"y",0.27f,"time",0.2f,"islocal",true,"easetype",iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T").transform.position=new Vector2(8.428808f,0.5390118f);
                        // On each of the first three drops, Hand_T is reset to the same point
                        // before SceneThree.Hand_Call1 is invoked.
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call1();
                    }

                    // Second strawberry animation logic
                    if (GameManager.Instance.strbryCount == 2)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake1").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0f, "y",0.23f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T").transform.position=new Vector2(8.428808f,0.5390118f);
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call1();
                    }

                    // Third strawberry animation logic
                    if (GameManager.Instance.strbryCount == 3)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake1").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0.35f, "y", 0.33f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T").transform.position=new Vector2(8.428808f,0.5390118f);
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call1();
                    }

                    // 4th strawberry animation logic
                    if (GameManager.Instance.strbryCount == 4)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake1").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.9f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", -0.07f, "y", 0.5f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T").transform.position=new Vector2(8.428808f,0.5390118f);

                        // cake_2 animation
                        iTween.ScaleTo(GameObject.Find("Cake2"),iTween.Hash("x", 1f, "y", 1f, "time", 0.01f, "easeType", iTween.EaseType.linear));


                        // The fourth drop makes no Hand_Call1 call. Instead it scales Cake2 to
                        // full size, moves HandPick with a spring ease after 0.5 s, and plays
                        // TopingParticls2.
                        iTween.MoveTo(GameObject.Find("HandPick"),iTween.Hash("x",-3.450484f,"y",0.9832029f,"time",0.3f,"islocal",true,"delay",0.5f,"easetype",iTween.EaseType.spring));

                        GameObject.Find("TopingParticls2").GetComponent<ParticleSystem>().Play();
                    }
                }
            }
        }

        // Cake2 is drawn at sorting order 8 and made a child of Cake1, then moved to a local spot
        // on it, so the two move together from then on.
        if(gameObject.name=="Cake2")
        {
            if (gameObject.transform.position.x > -0.48f && gameObject.transform.position.x < 2.41f)
            {
                if (gameObject.transform.position.y > -2.01f && gameObject.transform.position.y < -0.08f)
                {
                    Destroy(gameObject.GetComponent<Drag>());
                    Destroy(gameObject.GetComponent<BoxCollider>());

                    gameObject.GetComponent<tk2dSprite>().SortingOrder=8;

                    gameObject.transform.parent = GameObject.Find("Cake1").transform;

                    iTween.MoveTo(gameObject, iTween.Hash("x", -0.01151851f, "y", 0.580186f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                    iTween.MoveTo(GameObject.Find("HandPick"), iTween.Hash("x", -8.692863f, "y", 1.390859f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // Hand Animation
                    iTween.MoveTo(GameObject.Find("HandPick2"), iTween.Hash("x", -3.489223f, "y", 0.3298275f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // Hand Animation
                }
            }
        }

        // Cream has no single drop. On each drag frame while it is inside its rectangle, 0.008 of
        // alpha shifts from Cake1 and Cake2 to Cake3. Starting from 0, Cake3 needs about 125
        // frames (1 / 0.008) to reach 1, after which the Drag is removed and the Cream is moved
        // away.
        if (gameObject.name == "Cream")
        {
            if (gameObject.transform.position.x > -0.97f && gameObject.transform.position.x < 1.51f)
            {

                if (gameObject.transform.position.y > -1.59f && gameObject.transform.position.y < 0.48f)
                {
                    Debug.Log("cream rect");

                    if (GameObject.Find("Cake3").GetComponent<tk2dSprite>().color.a >= 0)
                    {
                        Debug.Log("ice alpha increasing condition");
                        // The new Color resets red, green and blue to 1 on every step; only alpha
                        // carries over.
                        GameObject.Find("Cake3").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Cake3").GetComponent<tk2dSprite>().color.a + 0.008f); 
                    
                        GameObject.Find("Cake1").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Cake1").GetComponent<tk2dSprite>().color.a - 0.008f); 
                        GameObject.Find("Cake2").GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, GameObject.Find("Cake2").GetComponent<tk2dSprite>().color.a - 0.008f);

                        // Float steps of 0.008 may not land exactly on 1, which is why the check
                        // is >= rather than ==.
                        if (GameObject.Find("Cake3").GetComponent<tk2dSprite>().color.a >= 1)
                        {
                            Debug.Log("ice rect true"); 
                            // Removing the Drag ends the fading, because no further drag frames
                            // arrive.
                            Destroy(GameObject.Find("Cream").GetComponent<Drag>());

                            iTween.MoveTo(GameObject.Find("Cream"), iTween.Hash("x", -7.985285f, "y", 0.4513426f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // ice icon Animation

                            iTween.MoveTo(GameObject.Find("Hand_T2"), iTween.Hash("x", 4.036903f, "y", 0.434856f, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.linear)); // Hand_T Animation

                            GameObject.Find("TopingParticls2").GetComponent<ParticleSystem>().Play();
                        }
                    }
                }
            }
        }

        // The second strawberry set repeats the strbry logic with strbryCount2, Cake3, Hand_T2 and
        // Hand_Call2, but keeps its BoxCollider.
        if (gameObject.tag == "strbry2")
        {
            if (gameObject.transform.position.x > -0.97f && gameObject.transform.position.x < 1.51f)
            {

                if (gameObject.transform.position.y > -1.59f && gameObject.transform.position.y < 0.48f)
                {
                    Destroy(gameObject.GetComponent<Drag>());

                    GameManager.Instance.strbryCount2++;

                    GameObject.Find("S_Sound").GetComponent<AudioSource>().Play();

                    // First strawberry animation logic
                    if (GameManager.Instance.strbryCount2 == 1)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake3").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", -0.356f, "y", 0.647f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T2").transform.position=new Vector2(8.428808f,0.5390118f);
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call2();
                    }

                    // Second strawberry animation logic
                    if (GameManager.Instance.strbryCount2 == 2)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake3").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", -0.01298326f, "y", 0.619895f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T2").transform.position=new Vector2(8.428808f,0.5390118f);
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call2();
                    }

                    // Third strawberry animation logic
                    if (GameManager.Instance.strbryCount2 == 3)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake3").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", 0.3470165f, "y", 0.676659f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // hand call condition
                        GameObject.Find("Hand_T2").transform.position=new Vector2(8.428808f,0.5390118f);
                        GameObject.Find("Scene_3").GetComponent<SceneThree>().Hand_Call2();
                    }

                    // 4th strawberry animation logic
                    if (GameManager.Instance.strbryCount2 == 4)
                    {
                        gameObject.transform.parent = GameObject.Find("Cake3").transform;
                        iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 0.9f, "time", 0.2f, "easeType", iTween.EaseType.linear));
                        iTween.MoveTo(gameObject, iTween.Hash("x", -0.06371444f, "y",0.8495715f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // The fourth strbry2 drop ends the sequence: Hand_Call2 is not called,
                        // NextBtn moves to (4, -1.41), and the end sound and three particle
                        // effects play.
                        GameObject.Find("Hand_T2").transform.position=new Vector2(8.428808f,0.5390118f);
                         
                            GameObject.Find("TopingParticls2").GetComponent<ParticleSystem>().Play();

                         GameObject.Find("NextBtn").transform.position=new Vector2(4f,-1.41f);
                        GameObject.Find("EndSound").GetComponent<AudioSource>().Play();
                        GameObject.Find ("HeartParticls").GetComponent<ParticleSystem>().Play();
                        GameObject.Find("StarParticls").GetComponent<ParticleSystem>().Play();
                    }
                }
            }
        }

        // Runs after the drop checks, so listeners see the position the object reached this frame.
        if (ActionMoveEvent != null)
            ActionMoveEvent();
    }

    /// <summary>
    /// A drop removes this component while the button is still held, so no OnMouseUp follows: the
    /// cursor comes back and the up event fires here instead.
    /// </summary>
    void OnDestroy()
    {
        // A visible cursor means OnMouseUp has already run or no drag was active, so returning
        // here keeps ActionUpEvent from firing twice for one drag.
        if (Cursor.visible)
            return;
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
    }

    /// <summary>
    /// Unity sends this only while the component exists, so it runs only for releases that did not
    /// complete a drop.
    /// </summary>
    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
            ActionUpEvent();
        
        // Undropped pieces are sent back: Strwbry jumps at once to a fixed world point, while
        // Cake1, Cake2 and Cream glide over 0.15 s to local positions.
        if(gameObject.name=="Strwbry")
        {
            // The two-argument Vector3 constructor sets z to 0.
            gameObject.transform.position=new Vector3(0.1220926f,0.667399f);
        }  

        if(gameObject.name=="Cake1")
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", 2.022058f, "y",-1.057407f, "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

        if(gameObject.name=="Cake2")
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", 2.022058f, "y",-1.057407f, "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

        if(gameObject.name=="Cream")
        {
            iTween.MoveTo(gameObject, iTween.Hash("x", -1.614626f, "y",-1.226562f, "time", 0.15f, "islocal", true, "easetype", iTween.EaseType.linear));
        }

    }
}
