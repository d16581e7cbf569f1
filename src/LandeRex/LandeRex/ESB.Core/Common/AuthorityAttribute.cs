/*
 * Attribute that tags a class or method with a display title and an IsCollection flag. The
 * services here apply it with a title only, so IsCollection stays false there.
 */
using System;

namespace LandeRex
{
    [Serializable]
    public class AuthorityAttribute : Attribute
    {
        public AuthorityAttribute(string title, bool isCollection = false)
        {
            this.Title = title;
            this.IsCollection = isCollection;
        }

        #region Property Define
        private string m_Title;

        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }
        private bool m_IsCollection;

        public bool IsCollection
        {
            get { return m_IsCollection; }
            set { m_IsCollection = value; }
        }
        #endregion
    }
}
