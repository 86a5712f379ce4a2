/*
 * Looks up UI strings in the current UI culture and falls back to the key itself.
 */
using System.Resources;

namespace SproutSync;

/// <summary>按当前界面语言取字符串。</summary>
internal static class Localizer
{
    /// <summary>
    /// The tests depend on this manager's culture fallback for fr-FR and zh-Hans.
    /// </summary>
    private static readonly ResourceManager Strings = new("SproutSync.Strings", typeof(Localizer).Assembly);

    /// <summary>返回当前界面语言的字符串；没有该键时返回键本身。</summary>
    public static string GetString(string key) => Strings.GetString(key) ?? key;
}
