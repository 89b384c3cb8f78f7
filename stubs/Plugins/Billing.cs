// Stand-in for the app store's billing: a purchase answers unpaid and nothing is owned. Only a
// test's own call may set answersPaid, so that a purchase is paid and then owned.
using System;
using System.Collections.Generic;

public static class Billing
{
	public static bool answersPaid;

	static readonly List<string> owned = new List<string>();

	public static bool Purchase(string productId)
	{
		Console.WriteLine("Billing: purchase of " + productId + (answersPaid ? " paid" : " not paid"));
		if (answersPaid)
		{
			owned.Add(productId);
		}
		return answersPaid;
	}

	/// <summary>
	/// The products that this player owns: none while billing answers unpaid.
	/// </summary>
	public static string[] Restore()
	{
		string[] products = answersPaid ? owned.ToArray() : new string[0];
		Console.WriteLine("Billing: restore finds " + products.Length + " product(s)");
		return products;
	}
}
