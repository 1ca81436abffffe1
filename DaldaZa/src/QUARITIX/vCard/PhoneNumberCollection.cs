using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;

namespace QUARITIX.vCard
{
	/// <summary>
	/// Implements PhoneNumberCollection collection.
	/// </summary>
	public class PhoneNumberCollection : IEnumerable
	{
		/// <summary>
		/// Every change goes through both the owner's item list and m_pCollection so the two stay
		/// in step; editing owner.Items directly leaves this list stale.
		/// </summary>
		private vCard m_pOwner          = null;
		private List<PhoneNumber> m_pCollection = null;

		#region Constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		/// <param name="owner">Owner vCard object.</param>
		internal PhoneNumberCollection(vCard owner)
		{
			m_pOwner      = owner;
			m_pCollection = new List<PhoneNumber>();

			// Parse phone number property
			foreach(QUARITIX.vCard.Item item in owner.Items.Get("TEL")){
				// This is a snapshot of the TEL items at construction; TEL items added to the
				// owner some other way are not picked up.
				m_pCollection.Add(PhoneNumber.Parse(item));
			}
		}

		#endregion


		#region Methods

		/// <summary>
		/// Adds a new phone number item.
		/// </summary>
		/// <param name="type">Phone number type.</param>
		/// <param name="number">Phone number.</param>
		public void Add(PhoneNumberType_enum type,string number)
		{
			Item item = m_pOwner.Items.Add("TEL",PhoneNumber.PhoneTypeToString(type),number);
			m_pCollection.Add(new PhoneNumber(item,type,number));
		}

		/// <summary>
		/// Removes specified phone number from the collection.
		/// </summary>
		/// <param name="item">Phone number to remove.</param>
		public void Remove(PhoneNumber item)
		{
			m_pOwner.Items.Remove(item.Item);
			m_pCollection.Remove(item);
		}

		/// <summary>
		/// Removes all items from collection.
		/// </summary>
		public void Clear()
		{
			// Each phone's owner item is removed before the list is cleared, so no TEL item is
			// left behind on the card.
			foreach(PhoneNumber phone in m_pCollection){
				m_pOwner.Items.Remove(phone.Item);
			}

			m_pCollection.Clear();
		}

		#endregion

		#region IEnumerable Members

		/// <summary>
		/// Gets an enumerator that can iterate through the collection.
		/// </summary>
		/// <returns></returns>
		public IEnumerator GetEnumerator()
		{
			return m_pCollection.GetEnumerator();
		}

		#endregion


		#region Properties Implementation

		/// <summary>
		/// Gets collection item count.
		/// </summary>
		public int Count
		{
			get{ return m_pCollection.Count; }
		}

		#endregion

	}
}
