/*
 * Shared game state kept as public static fields with no accessors: any script reads or writes
 * them directly, and each scalar starts at its type's default (false, 0 or the zero vector) until
 * some script assigns it, so nothing here keeps an order of writes or a range of values.
 */
using UnityEngine;

//シーンをまたいで使う値をまとめたやつ
public static class allstatics {

	public static bool awaker;
	public static bool cgact;
	public static bool bxact;
	public static bool dmove;

	public static int adcounter;
	public static int word;
	public static int coin;
	public static int diff;
	public static int dcounter;
	public static int karui;
	public static int cggnum;
	public static int boxnum;
	public static int zancoin;

	public static float timer;
	public static float accel;
	public static float bgmmax;
	public static float semax;
	public static float qua;
	public static float hiscore;
	public static float hiscore1;
	public static float hiscore2;
	public static float hitakasa;
	public static float hitakasa1;
	public static float hitakasa2;
	public static float hiaccel;
	public static float hiaccel1;
	public static float hiaccel2;
	public static float combo;
	public static float agi;
	public static float eng;
	public static float cur;
	public static float luc;
	public static float score;
	public static float takasa;

	public static Vector3 vec;

	// Item ids run 0 to 98: saved counts and this run's pickups.
	public static int[] hadbox = new int[99];
	/// <summary>
	/// An id of 99 or more throws IndexOutOfRangeException on either array.
	/// </summary>
	public static int[] karibox = new int[99];
}
