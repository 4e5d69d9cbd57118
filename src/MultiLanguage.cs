/*
 * Builds a ResourceManager for the SafetyGuard.Strings resources in this assembly and hands it
 * back through the ref argument, replacing whatever that argument held.
 */
using System.Resources;

namespace General
{
    /// <summary>
    /// 多语言资源
    /// </summary>
    public static class MultiLanguage
    {
        /// <summary>
        /// 取得程序的字符串资源
        /// </summary>
        public static void GetResource(ref ResourceManager resourceManager)
        {
            resourceManager = new ResourceManager("SafetyGuard.Strings", typeof(MultiLanguage).Assembly);
        }
    }
}
