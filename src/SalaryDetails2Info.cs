/*
 * Holds one salary detail row as plain get and set properties over private fields, with no checks
 * or conversions, so values pass through exactly as assigned.
 */
using System;

namespace ValtaTra
{
  internal class SalaryDetails2Info
    {
      /// <summary>
      /// The fields have no initializers: the string ids and extras start as null, Amount at 0 and
      /// ExtraDate at DateTime.MinValue until set.
      /// </summary>
      string _salaryDetails2Id;
        string _salaryDetails1Id;
        string _payheadId;
        decimal _amount;
        System.DateTime _extraDate;
               string _extra1;
               string _extra2;
               public string SalaryDetails2Id 
               {
                   get
                   {
                       return _salaryDetails2Id;
                   }
                   set
                   {
                       _salaryDetails2Id = value;
                   }
               }
        public string SalaryDetails1Id 
        {
            get
            {
                return _salaryDetails1Id;
            }
            set
            {
                _salaryDetails1Id = value;
            }
        }
        public string PayheadId 
        {
            get
            {
                return _payheadId;
            }
            set
            {
                _payheadId = value;
            }
        }
               /// <summary>
               /// Accepts any decimal, including zero or negative values; no rounding or range
               /// check is applied on set.
               /// </summary>
               public decimal Amount 
               {
                   get
                   {
                       return _amount;
                   }
                   set
                   {
                       _amount = value;
                   }
               }
        /// <summary>
        /// A non-nullable DateTime, so an unset date cannot be told apart from an explicitly
        /// assigned DateTime.MinValue.
        /// </summary>
        public System.DateTime ExtraDate
            {
                get
                {
                    return _extraDate;
                }
                set
                {
                    _extraDate= value;
                }
            }
        public string Extra1 
        {
            get
            {
                return _extra1;
            }
            set
            {
                _extra1 = value;
            }
        }
               public string Extra2 
               {
                   get
                   {
                       return _extra2;
                   }
                   set
                   {
                       _extra2 = value;
                   }
               }
    }
}
