/*
 * Asset holding a URL string, two IP strings, a port number, twelve key strings and a char array,
 * all set in the Inspector.
 */
using UnityEngine;

public class DataConfig : ScriptableObject
{
	public string AssetBundle_Url;

    public string IP;
    public string IP2;
    public int Port;

    public string Key_1;
    public string Key_2;
    public string Key_3;
    public string Key_4;
    public string Key_5;
    public string Key_6;
    public string Key_7;
    public string Key_8;
    public string Key_9;
    public string Key_a;
    public string Key_b;
    public string Key_c;
    public char[] KeyChars;


}
