using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ranger 
{
  /// <summary>
  /// This class holds all information about the existing claims. Claims are defined
  /// as either a "Warranty" or a "Credit".
  /// <para>
  /// It is important to note that each case stores the actual dates that the claims
  /// were created, modified, and closed. It does not extrapolate on this information.
  /// </para>
  /// </summary>
    public class CaseFile : BindingList<Claim>, IDisposable 
    {
        static void ClearSettings() 
        {
        }

        private bool _hasChanged;

        /// <summary>
        /// True if the case file's own flag is set or any claim reports a change. Setting it to
        /// false clears the flag on every claim, but setting it to true leaves the claims
        /// untouched.
        /// </summary>
        public bool HasChanged 
        {
            get 
            {
                if (_hasChanged) 
                {
                    return true;
                }

                foreach (Claim claim in this) 
                {
                    if (claim.HasChanged) {
                        return true;
                    }
                }
                return false;
            }
            // Only code in this assembly can set or clear the flag.
            internal set 
            {
                _hasChanged = value;
                if (!value) 
                {
                    foreach (Claim claim in this) 
                    {
                        claim.HasChanged = false;
                    }
                }
            
            }
        }
        public CaseFile() 
        {
            ClearSettings();
        }

        /// <summary>
        /// Initializes and adds a new claim to the current repository, 
        /// with some neutral values as stated within the Claim class.
        /// </summary>
        /// <returns>
        /// An integer index into the new object created
        /// </returns>
        public int Add() 
        {
            var nCase = new Claim();
            Add(nCase);
            // Add appends at the end, so the returned index is normally Count - 1. The index is
            // found by searching the list with IndexOf.
            return IndexOf(nCase);
        }

        /// <summary>
        /// Initializes and adds a new claim to the current repository.
        /// </summary>
        /// <param name="claimtype">The type of claim as either a warranty or a credit, as
        /// represented by a integer that is connected to a drop-down box</param>
        /// <param name="claimNum">A string containing a customer claim number</param>
        /// <param name="cust">A string containing the customer that sent in the claim</param>
        /// <param name="notes">Notes regarding the claim, typically used for debugging but
        /// can be used for an database of miscellaneous information</param>
        /// <param name="item">A string containing item number used</param>
        /// <param name="quant">An integer specifying the amount of the respective item</param>
        /// <returns>
        /// An integer index into the new object created
        /// </returns>
        public int Add(int claimtype, String claimNum, String cust, String notes, String item, int quant) 
        {
            var nCase = new Claim(claimtype, claimNum, cust, notes, item, quant);
            Add(nCase);
            return IndexOf(nCase);

        }

        /// <summary>
        /// Initializes and adds a new incomplete claim to the current repository.
        /// </summary>
        /// <param name="claimtype">The type of claim as either a warranty or a credit, as
        /// represented by a integer that is connected to a drop-down box</param>
        /// <param name="claimNum">A string containing a customer claim number</param>
        /// <param name="cust">A string containing the customer that sent in the claim</param>
        /// <param name="notes">Notes regarding the claim, typically used for debugging but
        /// can be used for an database of miscellaneous information</param>
        /// <returns>
        /// An integer index into the new object created
        /// </returns>
        public int Add(int claimtype, String claimNum, String cust, String notes) 
        {
            var nCase = new Claim(claimtype, claimNum, cust, notes);
            Add(nCase);
            return IndexOf(nCase);

        }

        /// <summary>
        /// Adds an item to the respective claim at this index
        /// </summary>
        /// <param name="index">an integer index into this repository's claims</param>
        /// <param name="name">the item's name to add to the claims</param>
        /// <param name="quant">an integer designating the amount of said item to add</param>
        /// <returns>
        /// False if unable to add item (May not be enough memory), True otherwise
        /// </returns>
        public bool AddItemToClaim(int index, String name, int quant) 
        {
            // An out-of-range index throws here, while most getters below return a placeholder
            // value instead.
            if (index >= 0 && index < Count) {
                return this[index].AddItem(name, quant);
            } else {
                throw new ArgumentOutOfRangeException("Invalid Index into claims");
            }
        }

        /// <summary>
        /// Adds an item to the respective claim at this index
        /// </summary>
        /// <param name="index">an integer index into this repository's claims</param>
        /// <param name="iq">An ItemQuantity that represents a single item and the amount of
        ///  it being claimed</param>
        /// <returns>
        /// False if unable to add item (May not be enough memory), True otherwise
        /// </returns>
        public bool AddItemToClaim(int index, ItemQuantity iq) 
        {
            return AddItemToClaim(index, iq.Item, iq.Quantity);
        }

        /// <summary>
        /// Stamps the current time as the completion date and marks the claim not open. Returns
        /// false for an out-of-range index without changing anything.
        /// </summary>
        public bool CompleteClaim(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                this[index].DateCompleted = DateTime.Now;
                this[index].IsOpen = false;
                return true;
            } 
            return false;
        }

        public bool DeleteClaim(int index) 
        {
            // RemoveAt throws ArgumentOutOfRangeException for a bad index, so this method never
            // returns false.
            RemoveAt(index);
            return true;
        }

        /// <summary>
        /// Dump all information regarding the internal claims that have been
        /// added
        /// </summary>
        /// <returns>
        /// A string containing the result of all claims
        /// </returns>
        public String DumpClaims() 
        {
            // In C#, += on a null string treats it as empty, so the text begins with the total
            // line.
            String str = null;
            str += "Total Number of Claims: ";
            str += GetTotalClaims();

            for (int i = 0; i < Count; ++i) 
            {
                str += "\n\nClaim #";
                str += GetClaimNumber(i);
                str += " (this is a ";
                // The Credit or Warranty label comes from the claim number containing "RAC", not
                // from ClaimType.
                if (IsACredit(i)) 
                {
                    str += "Credit)\n";
                } 
                else 
                {
                    str += "Warranty)\n";
                }
                str += "Date Created: ";
                // Dates are written with DateTime's default formatting for the current culture.
                str += this[i].DateCreated;
                str += "\tDate Last Modified: ";
                str += this[i].DateModified;
                str += "\tDate Completed: ";
                str += this[i].DateCompleted;
                str += "\nCustomer: ";
                str += GetCustomer(i);
                str += "\nNotes: ";
                str += GetNotes(i);
                str += "\nTotal Items: ";
                str += GetTotalItems(i);
                str += "\n";
                for (int j = 0; j < GetTotalItems(i); ++j) 
                {
                    ItemQuantity iq = GetItemQuantity(i, j);
                    // An item whose name equals this text is left out of the dump, though it still
                    // counts toward Total Items.
                    if (iq.Item == "Invalid Item Index") 
                    {
                        continue;
                    }
                    str += iq.Item;
                    str += "\tQuantity: ";
                    str += iq.Quantity;
                    str += "\n";
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the claim number of a claim.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// A string containing the claim number, or "Invalid Claim Number" 
        /// if the index is invalid</returns>
        public string GetClaimNumber(int index) 
        {
            // Out-of-range indexes return a placeholder text rather than throwing. Callers such as
            // GetIndex compare against whatever text comes back.
            if (index >= 0 && index < Count) 
            {
                return this[index].ClaimNumber;
            }
            return "Invalid Claim Number";
        }

        /// <summary>
        /// Gets the type of claim via an integer representation of one or more types.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// An integer identifying the type of claim, or 0 if the 
        /// index is invalid.</returns>
        public int GetClaimType(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].ClaimType;
            }
            // 0 is returned for an out-of-range index, so it cannot be told apart from a claim
            // whose type is 0.
            return 0;
        }

        /// <summary>
        /// Gets the name of the customer associated with the claim at the given index.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// A string containing the customer's name, or "Invalid Customer's Name" if 
        /// the index is invalid</returns>
        public string GetCustomer(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].Customer;
            }
            return "Invalid Customer's Name";
        }

        /// <summary>
        /// Get the DateTime when the Case at this index was closed.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// The DateTime when the Case is closed</returns>
        public DateTime GetDateClosed(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].DateCompleted;
            }
            // An out-of-range index returns the current time, which looks like a real date. The
            // same holds for the two date getters below.
            return DateTime.Now;
        }

        /// <summary>
        /// Get the DateTime when the Case at this index was created.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// The DateTime when the Case is created</returns>
        public DateTime GetDateCreated(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].DateCreated;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Get the DateTime when the Case at this index was last updated.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// The DateTime when the Case is last updated</returns>
        public DateTime GetDateModified(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].DateModified;
            }
            return DateTime.Now;
        }

        /// <summary>
        /// Gets the index of a claim based on that claim's claim number
        /// </summary>
        /// <param name="str">a string to search for</param>
        /// <returns>
        /// An integer representing the index that possesses the given claim number, 
        /// or -1 if no such index could be found</returns>
        public int GetIndex(string str) 
        {
            // A linear search that returns the first match. String == is an ordinal,
            // case-sensitive comparison, so "ab1" does not match "AB1".
            for (int i = 0; i < Count; ++i) 
            {
                if (GetClaimNumber(i) == str) 
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns an ItemQuantity object representing the item name and the
        /// quantity.
        /// </summary>
        /// <param name="index">an index into the claims</param>
        /// <param name="itemnum">an index into the items contained within the claim itself</param>
        /// <returns>The ItemQuantity of the given items</returns>
        public ItemQuantity GetItemQuantity(int index, int itemnum) 
        {
            // Only the claim index is checked here. The item index is passed to the claim
            // unchecked.
            if (index >= 0 && index < Count) 
            {
                ItemQuantity iq = new ItemQuantity();
                iq.Item = this[index].GetItemName(itemnum);
                iq.Quantity = this[index].GetItemQuantity(itemnum);
                return iq;
            } 
            throw new ArgumentOutOfRangeException("Invalid Index into claims");
        }

        /// <summary>
        /// Return the notes of a claim at given index.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// The Notes associated with this claim.</returns>
        public string GetNotes(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].Notes;
            }
            return "Invalid Notes";
        }

        /// <summary>
        /// Return the number of all credits
        /// </summary>
        /// <returns>
        /// An integer containing the amount of current credits in
        /// this repository</returns>
        public int GetTotalCredits() 
        {
            // Counts every claim whose type is not 1, so credits plus warranties always equals
            // Count. For example, types 1, 2 and 0 give 1 warranty and 2 credits.
            const int type = 1;
            int count = 0;

            for (int i = 0; i < Count; ++i) 
            {
                if (this[i].ClaimType != type) 
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Return the number of claims
        /// </summary>
        /// <returns>
        /// An integer containing the amount of current claims in
        /// this repository</returns>
        public int GetTotalClaims()
        {
            return Count;
        }

        /// <summary>
        /// Return the number of items for the claim at the given
        /// index.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// An integer denoting the amount of items contained within 
        /// a claim</returns>
        public int GetTotalItems(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                return this[index].Count;
            }
            return 0;
        }

        /// <summary>
        /// Return the number of all warranties
        /// </summary>
        /// <returns>
        /// An integer containing the amount of current warranties in
        /// this repository</returns>
        public int GetTotalWarranties() 
        {
            // A type of 1 is counted as a warranty, the complement of GetTotalCredits.
            const int type = 1;
            int count = 0;

            for (int i = 0; i < Count; ++i) 
            {
                if (this[i].ClaimType == type) 
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Determine if this claim at this index is a credit
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// A bool representing if the claim is a credit or not</returns>
        public bool IsACredit(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                // String.Contains is ordinal and case-sensitive, so "RAC-10" is a credit and
                // "rac-10" is not. A null claim number throws NullReferenceException.
                return GetClaimNumber(index).Contains("RAC");
            } 
            return false;
        }


        /// <summary>
        /// Determine if this claim at this index is a warranty
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// A bool representing if the claim is a warranty or not</returns>
        public bool IsAWarranty(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                // Within range this is the exact negation of IsACredit. For an out-of-range index
                // both return false.
                return !GetClaimNumber(index).Contains("RAC");
            } 
            return false;
        }

        public bool IsClaimClosed(int index) 
        {
            // An out-of-range index throws ArgumentException instead of returning a value.
            if (index >= 0 && index < Count) 
            {
                return !this[index].IsOpen;
            } 
            throw new ArgumentException("Invalid index");
        }

        /// <summary>
        /// Open the given claim. This sets the completion date back to
        /// the original creation date and marks the claim as open.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <returns>
        /// A bool representing if the claim is now open or not</returns>
        public bool OpenClaim(int index) 
        {
            if (index >= 0 && index < Count) 
            {
                // Reopening sets the completion date back to the creation date, so for an open
                // claim the two dates are equal.
                this[index].DateCompleted = GetDateCreated(index);
                this[index].IsOpen = true;
                return true;
            } 
            return false;
        }

        /// <summary>
        /// Sets the type of claim to a new value. 
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <param name="newtype">an integer representation of the new type</param>
        public void SetClaimType(int index, int newtype) 
        {
            if (index >= 0 && index < Count) 
            {
                this[index].ClaimType = newtype;
            }
        }

        /// <summary>
        /// Sets the date a claim was closed. Closing a claim only marks it as completed and
        /// potentially is used to refile the claim.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <param name="intime">the time, as a DateTime, to set a claim to was closed</param>
        public void SetDateCompleted(int index, DateTime intime) 
        {
            if (index >= 0 && index < Count) 
            {
                this[index].DateCompleted = intime;
            }
        }

        /// <summary>
        /// Sets the date a claim was created. Creation only occurs once.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <param name="intime">the time, as a DateTime, to set a claim to was created</param>
        public void SetDateCreated(int index, DateTime intime) 
        {
            if (index >= 0 && index < Count) 
            {
                this[index].DateCreated = intime;
            }

        }

        /// <summary>
        /// Sets the date a claim was modified. This includes, but is not limited to,
        /// closing the claim, adding items to the claim, editing data about the claim.
        /// </summary>
        /// <param name="index">an integer denoting the index to a claim</param>
        /// <param name="intime">the time, as a DateTime, to set a claim to was modified</param>
        public void SetDateModified(int index, DateTime intime) 
        {
            if (index >= 0 && index < Count) 
            {
                this[index].DateModified = intime;
            }
        }

        protected override void ClearItems() 
        {
            // An empty list returns without raising the reset notification. Otherwise every claim
            // is disposed before the list is emptied, so a claim must not be used after Clear.
            if (Count > 0) 
            {
                Dispose();
                base.ClearItems();
            }
        }

        protected override void InsertItem(int index, Claim item) 
        {
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index) 
        {
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, Claim item) 
        {
            base.SetItem(index, item);
        }

        public void Dispose() 
        {
            // Disposes each claim but leaves it in the list. ClearItems calls this just before
            // removing them.
            foreach (Claim c in this) 
            {
                c.Dispose();
            }
        }

    }
}
