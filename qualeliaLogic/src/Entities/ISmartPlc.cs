/*
 * Declares the contract through which callers reach the runtime platforms and the online server.
 * It offers the platform collection as a whole and a lookup of one platform by a name string, and
 * every member is read-only from the caller's side.
 */
#region Using directives


using qualelia.qualeliaLogic.Entities.Notification;
using qualelia.qualeliaLogic.Collections.Notification;
using qualelia.qualeliaLogic.Rts.Collections;
using qualelia.qualeliaLogic.Entities;
using qualelia.qualeliaLogic.Data.Entities;
using qualelia.qualeliaLogic.Entities.Notification.Classes;
using qualelia.qualeliaLogic.Runtime;
using qualelia.qualeliaLogic.Collections;
using qualelia.qualeliaLogic.Data;
using qualelia.RtDaAPI;
using qualelia.TADL.XML;
using qualelia.qualeliaLogic.IEC.Entities;
using qualelia.qualeliaLogic.Globalization;
using qualelia.qualeliaLogic.Common.Entities;
using qualelia.qualeliaLogic.Exceptions;
using qualelia.qualeliaLogic.Common.Entities.NMCollections;
using System.Security.Permissions;
using qualelia.utility;
using qualelia.qualeliaLogic.Publising;
using qualelia.qualeliaStore;
using qualelia.qualeliaLogic.Common.Entities.Notification.Pages.EventArgs;
using qualelia.qualeliaLogic.IEC.Parser;
using qualelia.qualeliaLogic.IEC.Parser.Yacc;
using qualelia.qualeliaLogic.IEC.Parser.Lex;
using qualelia.qualeliaLogic.IEC.ST.Exceptions;
using qualelia.qualeliaLogic.Common;
using qualelia.qualeliaLogic.Common.Filtering;
using qualelia.qualeliaLogic.Data.Entities.Interfaces;
using qualelia.qualeliaLogic.Rts;
using qualelia.qualeliaLogic.IEC;
using qualelia.qualeliaLogic.Entities.ClipBoard;
using qualelia.qualeliaLogic.Entities.Processing.Compiler;
using qualelia.qualeliaLogic.Options;

#endregion

namespace qualelia.qualeliaLogic.Entities
{
    #region ISmartPlc

    public interface ISmartPlc
    {
        /// <summary>
        /// Get-only, so callers cannot replace the collection; whether its contents can change
        /// depends on RtsPlatformCollection.
        /// </summary>
        RtsPlatformCollection Platforms
        {
            get;
        }
        
        /// <summary>
        /// Get-only; the implementer supplies the server instance and callers cannot replace it.
        /// </summary>
        IOnlineServer OnlineServer
        {
            get;
        }

        /// <summary>
        /// Looks up one platform by its name. The interface fixes no rule for case, null or unknown
        /// names, so each implementation decides those.
        /// </summary>
        RtsPlatform GetPlatform(string sName);
    }
    #endregion
}
