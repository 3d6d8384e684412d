/*
 * Holds the shop's price labels. GetPrice parses a label's text as an int, so a label reading 250
 * costs 250 coins, and non-numeric text throws.
 */
using System;
using UnityEngine;

public class PricesStore : MonoBehaviour {
	
	public SpriteText priceCottonCutter;
	public SpriteText priceKataplush;
	public SpriteText priceDoomBear;
	public SpriteText priceArrows;
	public SpriteText priceTesla;
	public SpriteText priceTwister;
	public SpriteText priceExtraChance;
	public SpriteText priceElder;
	public SpriteText priceImmortal;
	
	public int GetPrice(SpriteText sprite){
		return Int32.Parse(sprite.Text);
	}
}
