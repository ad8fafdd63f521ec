// Stand-in for the third-party in-app billing plug-in (not its code). It always answers unpaid:
// it writes that the purchase was not paid and grants nothing; no setting makes it pay.
using System;

public class GoogleIAB
{
	static GoogleIAB instance = new GoogleIAB ();

	public static GoogleIAB Instance () { return instance; }

	public void Purchase (string sku) { Console.WriteLine ("billing: " + sku + " not paid"); }
}
