// Stand-in for DevExpress WinForms (not served by any registry here): see README.md.
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Editor settings shared by a control or used as a grid column or bar item editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>The editors a grid or bar manager holds.</summary>
    public class RepositoryItemCollection : Collection<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items)
        {
            foreach (RepositoryItem item in items)
            {
                Add(item);
            }
        }
    }
}
