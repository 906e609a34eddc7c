/*
 * Carries field values alongside a change notification. BasUpdateData stores named string values
 * under lowercased keys and parses them on demand into FieldValue results, which pair a value with
 * a flag telling whether parsing produced it. BasUpdateInfoEx attaches one BasUpdateData as its
 * changed object and forwards every accessor to it. While none is attached, it answers with null,
 * 0 or invalid results, and writing a field creates one. BasUpdateEvent is the Prism event type
 * carrying these payloads.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.Prism.Events;

namespace Sage.PL.App.Interfaces.BasUpdate
{
    #region FieldValue class

    public class FieldValue<T>
    {
        private T value_;
        private bool valid_;

        public FieldValue()
        {
            this.valid_ = false;
        }

        public FieldValue(T value)
        {
            this.value_ = value;
            this.valid_ = true;
        }

        public T Value
        {
            get
            {
                return this.value_;
            }
            set
            {
                this.value_ = value;
                // Equals boxes value types, so only a null reference reads as invalid; setting an
                // int 0 or a default DateTime still leaves Valid true.
                this.valid_ = !Equals(this.value_, null);
            }
        }

        public bool Valid
        {
            get
            {
                return this.valid_;
            }
        }
    }
    #endregion // FieldValue class

    #region BasUpdateData class

    public class BasUpdateData
    {
        /// <summary>
        /// Keys are stored lowercased, so names that differ only in case share one entry. For
        /// example, setting Amount and then AMOUNT overwrites the first value.
        /// </summary>
        Dictionary<string, string> values_ = new Dictionary<string, string>();

        public BasUpdateData() 
        { 
        }

        /// <summary>
        /// Like every accessor here, this lowercases the name first, so a null name throws.
        /// </summary>
        public bool HasField(string field)
        {
            return this.values_.ContainsKey(field.ToLower());
        }

        public bool HasData()
        {
            return this.values_.Count > 0;
        }

        public string this[string field]
        {
            get
            {
                // A missing key leaves value null, so reading an unknown field returns null
                // instead of throwing.
                string value;
                this.values_.TryGetValue(field.ToLower(), out value);
                return value;
            }
            set
            {
                var key = field.ToLower();
                // Checking first lets the setter both add new keys and replace existing ones; Add
                // alone would throw on a repeated key.
                if (this.values_.ContainsKey(key))
                    this.values_[key] = value;
                else
                    this.values_.Add(key, value);
            }
        }

        public int ToInt(string name)
        {
            FieldValue<int> result = this.FieldToInt(name);
            // Missing, empty and unparsable fields all become 0 here, so they cannot be told apart
            // from a stored 0; FieldToInt keeps that difference.
            if (!result.Valid)
                return 0;
            return result.Value;
        }

        public FieldValue<int> FieldToInt(string name)
        {
            string tmp = this[name];

            if (!string.IsNullOrEmpty(tmp))
            {
                int result = 0;
                // Parses with the current culture. For example, 42 yields a valid 42, while 4.2 or
                // a number outside the int range yields an invalid result.
                if (int.TryParse(tmp, out result))
                    return new FieldValue<int>(result);
            }
            return new FieldValue<int>();
        }

        public FieldValue<decimal> FieldToDecimal(string name)
        {
            string tmp = this[name];
            if (!string.IsNullOrEmpty(tmp))
            {
                decimal result = 0;
                // Also culture-dependent: which decimal separator is accepted follows the thread's
                // current culture.
                if (decimal.TryParse(tmp, out result))
                    return new FieldValue<decimal>(result);
            }
            return new FieldValue<decimal>();
        }

        public FieldValue<double> FieldToDouble(string name)
        {
            string tmp = this[name];
            if (!string.IsNullOrEmpty(tmp))
            {
                double result = 0;
                // Unlike the decimal and date parsers, this one uses the invariant culture with
                // NumberStyles.Number, so 1,234.5 reads as 1234.5 under any thread culture.
                if (double.TryParse(tmp, System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out result))
                    return new FieldValue<double>(result);
            }
            return new FieldValue<double>();
        }

        public FieldValue<DateTime> FieldToDate(string name)
        {
            string tmp = this[name];
            if (!string.IsNullOrEmpty(tmp))
            {
                DateTime result;
                // Accepted date formats follow the thread's current culture.
                if (DateTime.TryParse(tmp, out result))
                    return new FieldValue<DateTime>(result);
            }
            return new FieldValue<DateTime>();
        }

        public FieldValue<bool> FieldToBool(string name)
        {
            string tmp = this[name];
            if (!string.IsNullOrEmpty(tmp))
            {
                int result = 0;
                // Integer text is tried first: any nonzero number is true and 0 is false, so 2
                // gives true. Only non-numeric text reaches bool.TryParse, which accepts true or
                // false in any letter case.
                if (int.TryParse(tmp, out result))
                    return new FieldValue<bool>(result != 0);
                
                bool res = false;
                if (bool.TryParse(tmp, out res))
                    return new FieldValue<bool>(res); 
            }
            return new FieldValue<bool>();
        }

        public FieldValue<string> FieldToString(string name)
        {
            string tmp = this[name];
            // Only a missing field is invalid; an empty string comes back as a valid value, unlike
            // the parsers above, which reject it.
            if (tmp != null)
            {
                return new FieldValue<string>(tmp);
            }
            return new FieldValue<string>();
        }
    }

    #endregion // BasUpdateData class


    #region BasUpdateInfoEx class 

    /// <summary>
    /// The changed object is null when the info is built without data; readers then return null,
    /// false, 0 or an invalid FieldValue instead of throwing.
    /// </summary>
    public class BasUpdateInfoEx : BasUpdateInfo<BasUpdateData>
    {
        public BasUpdateInfoEx(BasUpdateInfo info) : base(info, null)
        { 
        }

        public BasUpdateInfoEx(BasUpdateInfo info, BasUpdateData data) : base(info, data)
        { 
        }

        public bool HasField(string field)
        {
            return this.changedObject != null && this.changedObject.HasField(field); 
        }
        
        public bool HasData()
        {
            return this.changedObject != null && this.changedObject.HasData(); 
        }

        public string this[string field]
        {
            get 
            {
                if (this.changedObject != null)
                    return this.changedObject[field];
                return null;
            }
            set
            {
                // The first write creates the data holder, so an info built without data can still
                // gain fields.
                if (this.changedObject == null)
                    this.changedObject = new BasUpdateData();
                this.changedObject[field] = value;
            }
        }

        public int ToInt(string name)
        {
            if (this.changedObject == null)
                return 0;
            return this.changedObject.ToInt(name);
        }

        public FieldValue<int> FieldToInt(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<int>();
            return this.changedObject.FieldToInt(name);
        }

        public FieldValue<decimal> FieldToDecimal(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<decimal>();
            return this.changedObject.FieldToDecimal(name);
        }

        public FieldValue<double> FieldToDouble(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<double>();
            return this.changedObject.FieldToDouble(name);
        }

        public FieldValue<DateTime> FieldToDate(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<DateTime>();
            return this.changedObject.FieldToDate(name);
        }

        public FieldValue<bool> FieldToBool(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<bool>();
            return this.changedObject.FieldToBool(name);
        }

        public FieldValue<string> FieldToString(string name)
        {
            if (this.changedObject == null)
                return new FieldValue<string>();
            return this.changedObject.FieldToString(name);
        }
    }

    #endregion // BasUpdateInfoEx class

    /// <summary>
    /// Prism composite event type whose payload is BasUpdateInfoEx, giving change notifications
    /// their own event to publish and subscribe on.
    /// </summary>
    public class BasUpdateEvent : CompositePresentationEvent<BasUpdateInfoEx> { }

}
