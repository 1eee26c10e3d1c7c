// Stand-in for the billing service: it prints what it was asked. Every purchase answers unpaid and
// unlocks nothing.
using UnityEngine;

public class Purchaser
{
	static Purchaser instance;
	public static Purchaser Instance => instance ?? (instance = new Purchaser());

	public void BuyProductID(int product) => Debug.Log("Billing: product " + product + " not paid");
}
