/*
 * A ScriptableObject asset, created from the editor menu, holding one asset-bundle URL.
 */
using UnityEngine;
[CreateAssetMenu]
public class ConfigDataScript : ScriptableObject{
    public string AssetBundle_Url;
}
