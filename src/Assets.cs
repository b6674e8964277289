public static class Assets
{
    /// <summary>
    /// Instantiates the prefab loaded from Resources under the given name beneath parent.
    /// </summary>
    public static T Instantiate<T>(string name, UnityEngine.Transform parent) where T : UnityEngine.Object
    {
        T prefab = UnityEngine.Resources.Load<T>(name);
        return UnityEngine.Object.Instantiate(prefab, parent);
    }
}
