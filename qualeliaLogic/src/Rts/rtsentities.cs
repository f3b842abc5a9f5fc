#region Using directives


using qualelia.RtDaAPI;
using qualelia.qualeliaLogic.Exceptions;
using qualelia.TADL.Exceptions;
using qualelia.TADL.XML;
using qualelia.qualeliaLogic.Rts.Collections;
using qualelia.qualeliaLogic.Globalization;
using qualelia.qualeliaLogic.Rts;
using qualelia.qualeliaLogic.Runtime;
using qualelia.qualeliaLogic.Data.Entities;
using qualelia.qualeliaLogic.Options;
using System.Security.Permissions;
using qualelia.qualeliaLogic.Data.Entities.Interfaces;
using qualelia.qualeliaLogic.Data.Entities.Collections;
using qualelia.qualeliaLogic.Entities;
using qualelia.qualeliaLogic.Entities.NMCollections;
using qualelia.qualeliaLogic.Collections;
using qualelia.qualeliaLogic.Common;
using qualelia.qualeliaLogic.SEditor;
using qualelia.qualeliaLogic.Entities.Notification.Classes;
using qualelia.qualeliaLogic.Collections.Notification;
using qualelia.qualeliaLogic.Entities.Notification.Classes.EventArgs;
using qualelia.qualeliaLogic.Entities.Notification.Classes.Enums;
using qualelia.utility;
using qualelia.Utility;
using qualelia.qualeliaLogic.Common.Entities.NMCollections;
using System.Diagnostics.CodeAnalysis;
using qualelia.qualeliaLogic.Common.Entities.Notification.Pages.EventArgs;
using qualelia.qualeliaLogic.Common.Entities.Notification.Pages.Enums;
using qualelia.qualeliaLogic.PrintSetup;
using qualelia.qualeliaLogic.Data;
using qualelia.qualeliaLogic.IEC.Parser;
using qualelia.qualeliaLogic.IEC;
using qualelia.qualeliaLogic.IEC.Entities;
using qualelia.qualeliaLogic.IEC.Parser.Yacc;
using qualelia.qualeliaLogic.IEC.Parser.Lex;
using qualelia.qualeliaLogic.IEC.ST.Exceptions;
using qualelia.qualeliaLogic.Common.Filtering;
using qualelia.qualeliaLogic.IEC.Variables;
using qualelia.qualeliaLogic.Common.Filtering.Clients;
using qualelia.qualeliaLogic.Entities.Processing.TADLComments;
using qualelia.qualeliaLogic.Common.Entities.Processing;

#endregion

namespace qualelia.qualeliaLogic.Rts
{
}
