/*
 * Extension helpers used across the game. They cover loops over a count or a dictionary,
 * add-if-absent for lists, and typed readers for SimpleJson JsonObject keys that fall back to a
 * default when the key is missing, null or unparsable. There are also string parsers that log and
 * return zero on failure, and Unity shortcuts for toggling objects and reading key input.
 */
using System;
using System.Collections.Generic;
using SimpleJson;
using UnityEngine;

public static class Utilss {
    /// <summary>
    /// Calls action with 0 through target-1, so 3 gives 0, 1, 2; zero or a negative target does
    /// nothing.
    /// </summary>
    public static void ForEach(this int target, Action<int> action) {
        for (var i = 0; i < target; i++) action(i);
    }

    /// <summary>
    /// Adds t only when Contains finds no equal item, and runs action only after an actual add;
    /// Contains scans the whole list.
    /// </summary>
    public static void TryAdd<T>(this List<T> target, T t, Action action = null) {
        if (!target.Contains(t)) {
            target.Add(t);
            if (action != null) action();
        }
    }

    /// <summary>
    /// The value is parsed from its ToString, so numbers and numeric text both work; 3.5 or
    /// non-numeric text returns defaultValue.
    /// </summary>
    public static int GetInt(this JsonObject target, string key, int defaultValue = -1) {
        var result = 0;
        if (target.ContainsKey(key) && target[key] != null && int.TryParse(target[key].ToString(), out result))
            return result;

        return defaultValue;
    }

    public static string GetString(this JsonObject target, string key, string defaultValue = "") {
        if (target.ContainsKey(key) && target[key] != null) return target[key].ToString();

        return defaultValue;
    }

    public static long GetLong(this JsonObject target, string key, long defaultValue = 0) {
        var result = 0L;
        if (target.ContainsKey(key) && target[key] != null && long.TryParse(target[key].ToString(), out result)) return result;

        return defaultValue;
    }

    public static ulong GetULong(this JsonObject target, string key, ulong defaultValue = 0) {
        var result = 0UL;
        if (target.ContainsKey(key) && target[key] != null && ulong.TryParse(target[key].ToString(), out result)) return result;

        return defaultValue;
    }

    /// <summary>
    /// Reads the value as text through GetString and parses it again; a missing, empty or
    /// unparsable value gives an empty JsonObject, never null.
    /// </summary>
    public static JsonObject GetJson(this JsonObject target, string key) {
        var result = target.GetString(key, string.Empty);
        if (string.IsNullOrEmpty(result)) return new JsonObject();

        try {
            return SimpleJson.SimpleJson.DeserializeObject<JsonObject>(result);
        } catch (Exception) {
            return new JsonObject();
        }
    }

    public static JsonArray GetArray(this JsonObject target, string key) {
        // A present key whose value is null or not a JsonArray yields null rather than an empty
        // array.
        if (target.ContainsKey(key)) return target[key] as JsonArray;

        return new JsonArray();
    }

    public static float GetFloat(this JsonObject target, string key, float defaultValue = 0.0f) {
        var result = 0.0f;
        if (target.ContainsKey(key) && target[key] != null && float.TryParse(target[key].ToString(), out result)) return result;

        return defaultValue;
    }

    public static bool GetBool(this JsonObject target, string key, bool defaultValue = false) {
        var result = false;
        if (target.ContainsKey(key) && target[key] != null && bool.TryParse(target[key].ToString(), out result)) return result;

        return defaultValue;
    }

    public static void SetActive<T>(this T target, bool active) where T : Component {
        target.gameObject.SetActive(active);
    }

    public static void ForEach<TKey, TValue>(this Dictionary<TKey, TValue> target, Action<TKey, TValue> action) {
        // The action must not add or remove entries, since that breaks the running key
        // enumeration.
        foreach (var key in target.Keys) action(key, target[key]);
    }

    public static void ForEach(this JsonObject target, Action<string, object> action) {
        foreach (var key in target.Keys) action(key, target[key]);
    }

	/// <summary>
	///  转换成int类型
	/// </summary>
  	public static int TryParseInt (this string target)
	{
		// On failure result is still 0, so 0 is returned and cannot be told from a real 0.
		int result = 0;
		if (!int.TryParse (target, out result))
			Debug.Log ("@WARNING ParseIntError");

		return result;
	}

	/// <summary>
	/// 按键控制
	/// </summary>
  	public static void Click (this UnityEngine.KeyCode key, System.Action action)
	{
		// GetKey stays true on every frame the key is held, so action runs once per frame while
		// pressed.
		if (Input.GetKey (key) && action != null)
			action ();
	}

	/// <summary>
	///   转换成百分比
	/// </summary>
 	public static string TryParsePerCent (this float target)
	{
		// Scales by 100 and keeps one decimal, so 0.256 becomes 25.6%; the decimal separator
		// follows the current culture.
		return (target * 100).ToString ("#0.0") + "%";
	}

	/// <summary>
	///   转换成ulong类型
	/// </summary>
  	public static ulong TryParseUlong (this string target)
	{
		ulong result = 0;
		if (!ulong.TryParse (target, out result))
			Debug.Log ("@WARNING ParseIntError");

		return result;
	}

	/// <summary>
	///  转换成flot
	/// </summary>
  	public static float TryParseFloat (this string target)
	{
		float result = 0;
		if (!float.TryParse (target, out result))
			Debug.Log ("@WARNING ParseFloatError");
		return result;
	}

	/// <summary>
	///  转换成int类型
	/// </summary>
	public static int TryParseInt(this object target) 
	{
		// Calls ToString on target first, so a null target throws instead of returning 0.
		return TryParseInt(target.ToString());
	}

	/// <summary>
	///  转换成ulong类型
	/// </summary>
	public static ulong TryParseUlong(this object target)
	{
		return TryParseUlong(target.ToString());
	}

	/// <summary>
	///  转换成flot
	/// </summary>
	public static float TryParseFloat(this object target)
	{
		return TryParseFloat(target.ToString());
	}
}
