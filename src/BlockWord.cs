/*
 * Loads a list of blocked words from a Resources text asset into a dictionary keyed by each word's
 * first character, then uses it to detect or mask those words in player text. Awake registers the
 * singleton and builds the dictionary, so CheckString and Filter need Awake to have run first.
 * CheckSpecialRune is separate and only tests which characters are allowed.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using NorvaBex.GameClient;
using System.Collections.Generic;

/// <summary>
/// 敏感词过滤功能。
/// </summary>
public class BlockWord : MB_Singleton<BlockWord> {
	/// <summary>
	/// Key关键字：敏感单词的第一个字。
	/// Value：List<string:敏感单词>,存储敏感词。
	/// </summary>
    private Dictionary<char, IList<string>> keyDict;

    // Use this for initialization
    void Awake()
    {
		// 设置单例。
        SetInstance(this);
		// 加载关键词。
		this.LoadWordFile();
    }
	/// <summary>
	/// 加载关键词。
	/// </summary>
	private void LoadWordFile()
    {
        TextAsset textAsset = Resources.Load<TextAsset>("BlockWord");
		this.HandleKeyWords(textAsset.text);
    }

	/// <summary>
	/// 判断是否存在敏感词。
	/// </summary>
	/// <param name="name">英语、数字或汉字。</param>
	/// <returns></returns>
    public bool CheckString(string name)
    {
        // Null or empty input counts as free of blocked words.
        if (String.IsNullOrEmpty(name)) 
		{
			return false;
		}

        foreach (char key in name)
        {
            // Only characters that start some blocked word cause that word list to be scanned, and
            // each listed word is then searched anywhere in the whole input, not just at this
            // position.
            if (keyDict.ContainsKey(key))
            {
                foreach (string item in keyDict[key])
                {
                    if (name.Contains(item))
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// 替换敏感词。
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public string Filter(string name)
    {
        return selfFilter(name);
    }

	/// <summary>
	/// 处理关键字。将关键字缓存到集合中。
	/// </summary>
	/// <param name="text">纯文本。</param>
    private void HandleKeyWords(string text)
    {
        if (string.IsNullOrEmpty(text))
        {
            keyDict = new Dictionary<char, IList<string>>();
            return;
        }
        // Splits on commas and line breaks, and RemoveEmptyEntries drops the gaps, so "a,,b\r\nc"
        // yields a, b and c. Entries are not trimmed, so a leading space stays part of the word
        // and becomes its key.
        string[] array = text.Split(new char[] { ',', '\n', '\r' }, System.StringSplitOptions.RemoveEmptyEntries);
        // The capacity is only a starting size, and the dictionary grows as entries are added.
        keyDict = new Dictionary<char, IList<string>>(array.Length / 4);
        foreach (string str in array)
        {
            if (String.IsNullOrEmpty(str.Trim()))
            {
                continue;
            }
            if (keyDict.ContainsKey(str[0]))
            {
                keyDict[str[0]].Add(str);
            }
            else
            {
                keyDict.Add(str[0], new List<string> { str });
            }
        }
    }     

    /// <summary>
    /// Walks the input once. At each position it tries the blocked words that begin with that
    /// character, in file order, and the first full match is replaced by the same number of '*' and
    /// skipped over. The first match wins rather than the longest, so with "ab" listed before
    /// "abc", the input "abcd" becomes "**cd".
    /// </summary>
    private string selfFilter(string str)
    {
        if (string.IsNullOrEmpty(str))
        {
            return string.Empty;
        }
        int length = str.Length;
        StringBuilder result = new StringBuilder(length);
        bool isCheck = true;
        for (int index = 0; index < length; index++)
        {
            if (keyDict.ContainsKey(str[index]))
            {
                foreach (string item in keyDict[str[index]])
                {
                    isCheck = true;
                    int i = index;
                    foreach (char wordChar in item)
                    {
                        // The bound check stops a match from reading past the end of the input.
                        if (i >= length || wordChar != str[i++])
                        {
                            isCheck = false; break;
                        }
                    }
                    if (isCheck)
                    {
                        // Subtracting one lets the loop's own increment land just after the
                        // matched word.
                        index += item.Length - 1;
                        result.Append('*', item.Length);
                        break;
                    }
                }
                // No word matched at this position, so the character is kept as it is.
                if (!isCheck)
                {
                    result.Append(str[index]);
                }
            }
            else
            {
                result.Append(str[index]);
            }
        }
        return result.ToString();
    }

    // Check Special Rune. if special, return true.
    public bool CheckSpecialRune(string text)
    {
        if (string.IsNullOrWhiteSpace(text) )
        {
            return false;
        }
        // Accepts only CJK ideographs U+4E00–U+9FA5, ASCII letters and digits. For example,
        // "abc_1" fails the match, so the method returns true. Null or whitespace-only text
        // returns false.
        Regex reg = new Regex(@"^[\u4E00-\u9FA5A-Za-z0-9]+$");

        //进行验证 
        Match m = reg.Match(text);

        //如果没有匹配 
        return !m.Success;
    }
}
