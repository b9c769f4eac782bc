/*
 * Holds one shared ResourceManager over a named message resource set of this assembly and looks up
 * strings by key through it.
 */
namespace Sellezo.PyroSmart.BusinessLayer.Messages
{
    using System.Resources;

    internal class ResourceProvider
    {
        #region Methods

        private static string GetString(string str)
        {
            return m_ResourceManager.GetString(str);
        }
        #endregion

        #region Constructors

        public ResourceProvider()
        {
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Created once, when the type is initialized, and shared by all lookups.
        /// </summary>
        private static ResourceManager m_ResourceManager = new ResourceManager("CPGBusinessLayer.Messages.UserMessageResource", System.Reflection.Assembly.GetExecutingAssembly());

        #endregion
    }
}
