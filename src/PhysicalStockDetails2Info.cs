/*
 * Carries one line of physical-stock detail (batch, godown, quantity, rate, unit and amount) as
 * plain fields behind get/set properties, linked to its parent through PhysicalStockDetails1Id.
 * The class does no arithmetic. Amount is stored as given and is never computed from Qty and Rate
 * here, so a caller that changes either must set Amount itself.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ValtaTra
{
    #region info

    /// <summary>
    /// Unset members keep their defaults: id strings are null, Qty, Rate and Amount are 0, and
    /// ExtraDate is DateTime.MinValue.
    /// </summary>
    class PhysicalStockDetails2Info
    {
        #region Variable Declaration
        private string _physicalStockDetails2Id;
        private string _physicalStockDetails1Id;
        private string _batchId;
        private string _godownId;
        /// <summary>
        /// Qty, Rate and Amount are decimal, so a product such as 2.5 × 4.10 = 10.25 stays exact if
        /// a caller computes Amount from them.
        /// </summary>
        private decimal _qty;
        private decimal _rate;
        private string _unitId;
        private decimal _amount;
        private DateTime _extraDate;
        private string _extra1;
        private string _extra2;
        #endregion
        #region Properties

        public string PhysicalStockDetails2Id
        {
            get { return _physicalStockDetails2Id; }
            set { _physicalStockDetails2Id = value; }
        }
        public string PhysicalStockDetails1Id
        {
            get { return _physicalStockDetails1Id; }
            set { _physicalStockDetails1Id = value; }
        }

        public string BatchId
        {
            get { return _batchId; }
            set { _batchId = value; }
        }

        public string GodownId
        {
            get { return _godownId; }
            set { _godownId = value; }
        }

        public decimal Qty
        {
            get { return _qty; }
            set { _qty = value; }
        }

        public decimal Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }

        public string UnitId
        {
            get { return _unitId; }
            set { _unitId = value; }
        }

        public decimal Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public DateTime ExtraDate
        {
            get { return _extraDate; }
            set { _extraDate = value; }
        }

        public string Extra1
        {
            get { return _extra1; }
            set { _extra1 = value; }
        }

        public string Extra2
        {
            get { return _extra2; }
            set { _extra2 = value; }
        }



        #endregion
    }
    #endregion
}
