/*
 * Holds game-wide counters and flags in one lazily created instance. Instance builds it on first
 * read, and the private constructor keeps other code from creating a second one.
 */
using UnityEngine;

/////// Game manager Instance class /////////
public class GameManager  {

	private static GameManager instance;

	private GameManager()
	{
	}

	public static GameManager Instance
	{
		get 
		{
			if(instance==null)
			{
				instance=new GameManager();
			}
			return instance;
		}
	}

    // scene 2
    public bool check;
    public int slice;
    public int slice2;
    public int cutCount;
    public int plate_num;
    public int cloth_num;
    public int candy_num;
    public int tofee_num;

    // scene 3
    public int strbryCount;
    public int strbryCount2;
    public int topping_Count;
    public int eatCount;
    public bool rateusbol;
}
