using System;
using System.Collections.Generic;

namespace Ranger {
    /// <summary>
    /// One item line of a claim: the item's short name and how many of it are claimed.
    /// </summary>
    public class ItemQuantity {
        public string Item;
        public int Quantity;
    }

    /// <summary>
    /// One entry of the item catalogue: the item's short name and its description.
    /// </summary>
    public class ItemDetails {
        public string Item;
        public string Description;
    }

    /// <summary>
    /// One warranty or credit claim. The claim is itself the list of its item lines.
    /// </summary>
    public class Claim : List<ItemQuantity>, IDisposable {
        private int _claimType;
        private string _claimNumber;
        private string _customer;
        private string _notes;
        private DateTime _dateCreated;
        private DateTime _dateModified;
        private DateTime _dateCompleted;
        private bool _isOpen;

        /// <summary>
        /// A claim with no type, number, customer or notes.
        /// </summary>
        public Claim() : this(0, "", "", "") {
        }

        /// <summary>
        /// A new open claim with no item lines. All three dates are the time it was made.
        /// </summary>
        public Claim(int claimtype, string claimNum, string cust, string notes) {
            _claimType = claimtype;
            _claimNumber = claimNum;
            _customer = cust;
            _notes = notes;
            _dateCreated = _dateModified = _dateCompleted = DateTime.Now;
            _isOpen = true;
            HasChanged = true;
        }

        /// <summary>
        /// A new open claim with one item line.
        /// </summary>
        public Claim(int claimtype, string claimNum, string cust, string notes, string item, int quant)
            : this(claimtype, claimNum, cust, notes) {
            AddItem(item, quant);
        }

        /// <summary>
        /// True once the claim is made, any of its values is set or an item line is added.
        /// </summary>
        public bool HasChanged { get; set; }

        /// <summary>
        /// 1 for a warranty, 2 for a credit
        /// </summary>
        public int ClaimType {
            get => _claimType;
            set { _claimType = value; HasChanged = true; }
        }

        public string ClaimNumber {
            get => _claimNumber;
            set { _claimNumber = value; HasChanged = true; }
        }

        public string Customer {
            get => _customer;
            set { _customer = value; HasChanged = true; }
        }

        public string Notes {
            get => _notes;
            set { _notes = value; HasChanged = true; }
        }

        public DateTime DateCreated {
            get => _dateCreated;
            set { _dateCreated = value; HasChanged = true; }
        }

        public DateTime DateModified {
            get => _dateModified;
            set { _dateModified = value; HasChanged = true; }
        }

        public DateTime DateCompleted {
            get => _dateCompleted;
            set { _dateCompleted = value; HasChanged = true; }
        }

        public bool IsOpen {
            get => _isOpen;
            set { _isOpen = value; HasChanged = true; }
        }

        public int TotalItems => Count;

        /// <summary>
        /// Adds an item line to the claim
        /// </summary>
        public bool AddItem(string name, int quant) {
            Add(new ItemQuantity { Item = name, Quantity = quant });
            HasChanged = true;
            return true;
        }

        /// <summary>
        /// The item name of line i, or "Invalid Item Index" when there is no such line
        /// </summary>
        public string GetItemName(int i) {
            if (i >= 0 && i < Count)
                return this[i].Item;
            return "Invalid Item Index";
        }

        /// <summary>
        /// The quantity of line i, or 0 when there is no such line
        /// </summary>
        public int GetItemQuantity(int i) {
            if (i >= 0 && i < Count)
                return this[i].Quantity;
            return 0;
        }

        /// <summary>
        /// Drops the item lines
        /// </summary>
        public void Dispose() {
            Clear();
        }
    }
}
