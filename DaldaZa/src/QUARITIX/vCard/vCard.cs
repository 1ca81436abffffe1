using System.Collections.Generic;

namespace QUARITIX.vCard
{
	/// <summary>
	/// A vCard: the list of its property items.
	/// </summary>
	public class vCard
	{
		private ItemCollection m_pItems = new ItemCollection();

		/// <summary>
		/// Gets the card's items.
		/// </summary>
		public ItemCollection Items
		{
			get{ return m_pItems; }
		}
	}

	/// <summary>
	/// A vCard property line: name, parameters and value.
	/// </summary>
	public class Item
	{
		internal Item(string name,string parametes,string value)
		{
			Name       = name;
			ParametersString = parametes;
			Value      = value;
		}

		public string Name { get; private set; }
		public string ParametersString { get; private set; }
		public string Value { get; set; }
	}

	/// <summary>
	/// The items of a vCard.
	/// </summary>
	public class ItemCollection
	{
		private List<Item> m_pItems = new List<Item>();

		/// <summary>
		/// Adds a new item and returns it.
		/// </summary>
		public Item Add(string name,string parametes,string value)
		{
			Item item = new Item(name,parametes,value);
			m_pItems.Add(item);
			return item;
		}

		/// <summary>
		/// Removes the specified item.
		/// </summary>
		public void Remove(Item item)
		{
			m_pItems.Remove(item);
		}

		/// <summary>
		/// Gets the items with the specified name (case insensitive).
		/// </summary>
		public Item[] Get(string name)
		{
			return m_pItems.FindAll(i => string.Equals(i.Name,name,System.StringComparison.OrdinalIgnoreCase)).ToArray();
		}
	}
}
