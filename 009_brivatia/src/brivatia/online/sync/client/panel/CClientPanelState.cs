/*
 * Turns connection and partnership status values into boolean flags for the client panel.
 * UpdateConnectionStatus acts as a gate: only READY or a server timeout leaves IsStatusReady set,
 * and UpdatePartnershipStatus does nothing until it is. Partnership updates then set the version,
 * sync-readiness and transfer-direction flags, and Reset returns every flag to false. For one
 * poll, call the connection update before the partnership update, because the partnership flags
 * depend on it.
 */
using brivatia.online.sync.common.enums;

namespace brivatia.online.sync.client.panel
{
    public class CClientPanelState
    {
        #region Init

        public CClientPanelState()
        {
        }

        #endregion

        #region Properties

        public bool IsStatusReady { get; set; }
        public bool IsSyncReady { get; set; }
        public bool IsVersionOk { get; set; }
        public bool IsConfigured { get; set; }
        public bool TransferRequired { get; set; }
        public bool TransferSource { get; set; }
        public bool TransferDestination { get; set; }
        public bool TransferDestinationWaitForSource { get; set; }

        /// <summary>
        /// Clears every flag, including IsConfigured, which a non-ready connection status leaves
        /// untouched.
        /// </summary>
        public void Reset()
        {
            this.IsStatusReady = false;
            this.IsSyncReady = false;
            this.IsVersionOk = false;
            this.IsConfigured = false;
            this.TransferRequired = false;
            this.TransferSource = false;
            this.TransferDestination = false;
            this.TransferDestinationWaitForSource = false;
        }

        #endregion

        #region Update State

        public void UpdateConnectionStatus(EConnectionStatus data)
        {
            // Any status other than READY clears the readiness, version and transfer flags but
            // keeps IsConfigured as it was.
            if (data != EConnectionStatus.READY)
            {
                this.IsStatusReady = false;
                this.IsSyncReady = false;
                this.IsVersionOk = false;
                this.TransferRequired = false;
                this.TransferSource = false;
                this.TransferDestination = false;
                this.TransferDestinationWaitForSource = false;
            }
            else
            {
                this.IsStatusReady = true;
                // IsConfigured is set only here; UpdatePartnershipStatus can clear it on NO_CFG or
                // NO_CFG_CREATE but never sets it.
                this.IsConfigured = true;
            }

            // This runs after the clearing branch, so a server timeout ends with IsStatusReady
            // true and the sync, version and transfer flags false, which still lets partnership
            // updates apply.
            if (data == EConnectionStatus.NOT_READY_SERVER_TIMEOUT)
            {
                this.IsStatusReady = true;
            }
            
        }

        public void UpdatePartnershipStatus(EPartnershipStatus data)
        {
            // Partnership status is ignored while the connection is not ready, so the flags
            // cleared by UpdateConnectionStatus stay cleared.
            if (!this.IsStatusReady) return;
            
            if (data == EPartnershipStatus.NO_CFG || data == EPartnershipStatus.NO_CFG_CREATE)
            {
                this.IsConfigured = false;
            }

            // Error and outdated-configuration statuses mark the version as not ok, and every
            // other value marks it ok.
            if (data == EPartnershipStatus.NOT_READY_ERROR
                || data == EPartnershipStatus.NO_CFG
                || data == EPartnershipStatus.NOT_READY_CFG_OLD_CLT 
                || data == EPartnershipStatus.NOT_READY_CFG_OLD_SRV
                || data == EPartnershipStatus.NOT_READY_UNKNOWN)
            {
                this.IsVersionOk = false;
            }
            else
            {
                this.IsVersionOk = true;
            }

            // Only these three statuses count as ready to sync. For example, SYNC_SRV_RUN_YEAR
            // gives IsSyncReady false, IsVersionOk true, TransferRequired true and
            // TransferDestination true.
            if (data == EPartnershipStatus.NOT_READY_YEAR || data == EPartnershipStatus.NOT_READY
                || data == EPartnershipStatus.AUTO_CFG)
            {
                this.IsSyncReady = true;
            }
            else
            {
                this.IsSyncReady = false;
            }

            // Transfer flags change only for the statuses in this block and the next three; any
            // other value keeps the previous transfer state.
            if (data == EPartnershipStatus.SYNC_CLT_WAIT 
                || data == EPartnershipStatus.SYNC_CLT_FAILED 
                || data == EPartnershipStatus.SYNC_SRV_WAIT 
                || data == EPartnershipStatus.SYNC_SRV_FAILED)
            {
                this.TransferRequired = false;
                this.TransferSource = false;
                this.TransferDestination = false;
                this.TransferDestinationWaitForSource = false;
            }

            if (data == EPartnershipStatus.SYNC_CLT_RUN_YEAR
                || data == EPartnershipStatus.SYNC_CLT_RUN_BASE
                || data == EPartnershipStatus.SYNC_CLT_RUN_TEST
                || data == EPartnershipStatus.SYNC_CLT_RUN_EMB)
            {
                this.TransferRequired = true;
                this.TransferSource = true;
                this.TransferDestination = false;
                this.TransferDestinationWaitForSource = false;
            }

            if (data == EPartnershipStatus.SYNC_SRV_RUN_YEAR
                || data == EPartnershipStatus.SYNC_SRV_RUN_BASE
                || data == EPartnershipStatus.SYNC_SRV_RUN_TEST
                || data == EPartnershipStatus.SYNC_SRV_RUN_EMB)
            {
                this.TransferRequired = true;
                this.TransferSource = false;
                this.TransferDestination = true;
                this.TransferDestinationWaitForSource = false;
            }

            // Same as a server run, but also flags that the destination waits for the source.
            if (data == EPartnershipStatus.SYNC_SRV_WAIT_NEXT_YEAR)
            {
                this.TransferRequired = true;
                this.TransferSource = false;
                this.TransferDestination = true;
                this.TransferDestinationWaitForSource = true;
            }

        }        

        #endregion
    }
}
