/*
 * Notification record describing one change to a table row: the table, the record id, the
 * operation, the originating terminal and some flags. The generic subclass copies every field of
 * an existing record and attaches a changed object of the given type, which only subclasses can
 * read.
 */
using System.Collections.Generic;
using Symfonia.Common.Defs;

namespace Sage.PL.App.Interfaces.BasUpdate
{
    public class BasUpdateInfo
    {
        public int Id { get; set; }

        public string TableName { get; set; }

        public int RecordId { get; set; }

        public OperationType Operation { get; set; }

        public int TerminalId { get; set; }

        public bool isLocalChange { get; set; }

        public bool LegacyNotificationSource { get; set; }

        public IList<IIdentifier> ListID { get; set; }
    }

    public class BasUpdateInfo<Tclass> : BasUpdateInfo
    {
        protected Tclass changedObject { get; set; }

        /// <summary>
        /// ListID is assigned, not copied, so the new record and the source record share one list
        /// instance.
        /// </summary>
        public BasUpdateInfo(BasUpdateInfo info, Tclass obj)
        {
            this.Id = info.Id;
            this.TableName = info.TableName;
            this.RecordId = info.RecordId;
            this.Operation = info.Operation;
            this.TerminalId = info.TerminalId;
            this.isLocalChange = info.isLocalChange;
            this.LegacyNotificationSource = info.LegacyNotificationSource;
            this.changedObject = obj;
            this.ListID = info.ListID;
        }
    }
}
