/*
 * Forwards store buttons to the billing helper. The helper is initialized in Awake, before any
 * button can fire, and each public method requests one purchase by its product id string.
 */
using UnityEngine;


public class JInApp : MonoBehaviour {

	// Use this for initialization
	void Awake () {

		GameBillingManagerExample.init ();
	
	}

	/// <summary>
	/// This method only starts a purchase; nothing here changes the coin count.
	/// </summary>
	public void AddCoins(){

		GameBillingManagerExample.purchase ("small_coins_bag");

	}
	public void AddGems1(){
		GameBillingManagerExample.purchase ("diamondpacka");
		
	}

	public void AddGems2(){
		GameBillingManagerExample.purchase ("diamondpackb");
		
	}
	public void AddGems3(){
		GameBillingManagerExample.purchase ("diamondpackc");
		
	}

	public void Boost(){

		GameBillingManagerExample.purchase ("coins_bonus");
	}

	public void NoAds(){

		GameBillingManagerExample.purchase ("darkman2.noads");
	}

	public void Item1(){
		GameBillingManagerExample.purchase ("jelly.goldpack1");
		
	}
	
	public void Item2(){
		GameBillingManagerExample.purchase ("jelly.goldpack2");
		
	}
	public void Item3(){
		GameBillingManagerExample.purchase ("jelly.goldpack3");
	}
	public void Item4(){
		GameBillingManagerExample.purchase ("jelly.goldpack4");
	}
	public void Item5(){
		GameBillingManagerExample.purchase ("jelly.goldpack5");
	}
	public void Item6(){
		GameBillingManagerExample.purchase ("jelly.goldpack2");
	}
}
