/*
 * Checks that typed DataSets keep their rows and parent/child relations in memory, after an XML
 * write/read into a fresh instance and after a BinaryFormatter round trip. It also checks that an
 * EventSink published on a loopback TCP remoting channel hands a data type change, sent through a
 * proxy, to a local subscriber. ViaXml and ViaBinary make the copies, and FillBodyImpl builds one
 * small linked set. Each test finds a row by key, then walks its relations.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using qualelia.qualeliaLogic.Data.Entities;
using qualelia.qualeliaLogic.Data.Sql;
using Xunit;

public class DataTests
{
    // XML round trip into a typed set (which brings its own schema), binary round trip as remoting sends it
    static T ViaXml<T>(T ds) where T : DataSet, new()
    {
        StringWriter sw = new StringWriter();
        // Only data is written, with no schema, so the new typed instance's own tables decide how
        // the rows are read back.
        ds.WriteXml(sw);
        T copy = new T();
        copy.ReadXml(new StringReader(sw.ToString()));
        return copy;
    }

    static T ViaBinary<T>(T ds) where T : DataSet
    {
        MemoryStream ms = new MemoryStream();
        new BinaryFormatter().Serialize(ms, ds);
        // The stream is rewound because Serialize leaves it at the end, where Deserialize would
        // find nothing to read.
        ms.Position = 0;
        return (T)new BinaryFormatter().Deserialize(ms);
    }

    static BodyImplDs FillBodyImpl()
    {
        BodyImplDs ds = new BodyImplDs();
        // The type row is added first so the body row can point at it through the
        // IECBodyImplTypeRow setter.
        BodyImplDs.IECBodyImplTypeRow type = ds.IECBodyImplType.NewIECBodyImplTypeRow();
        type.TypeName = "ST";
        type.Implemented = true;
        ds.IECBodyImplType.AddIECBodyImplTypeRow(type);
        BodyImplDs.IECBodyImplRow body = ds.IECBodyImpl.NewIECBodyImplRow();
        body.ParentElemId = 1;
        body.ParentId = 7;
        body.IECBodyImplTypeRow = type;
        ds.IECBodyImpl.AddIECBodyImplRow(body);
        BodyImplDs.IECBodyImplStatListRow stat = ds.IECBodyImplStatList.NewIECBodyImplStatListRow();
        // The statement row is linked by copying the body's key value, not by setting a parent row
        // as is done for the type.
        stat.BodyImplId = body.BodyImplId;
        stat.BodyText = "x := 1;";
        ds.IECBodyImplStatList.AddIECBodyImplStatListRow(stat);
        return ds;
    }

    [Fact]
    public void BodyImplDsRowsFollowRelationsAndSurviveXmlAndBinary()
    {
        BodyImplDs ds = FillBodyImpl();
        // This checks relation navigation on the original before any copy is made.
        Assert.Equal(7, ds.IECBodyImplType[0].GetIECBodyImplRows()[0].ParentId);
        foreach (BodyImplDs copy in new[] { ViaXml(ds), ViaBinary(ds) })
        {
            // The lookup uses the original's key, so each copy must keep the same key values.
            BodyImplDs.IECBodyImplTypeRow type = copy.IECBodyImplType.FindByBodyImplTypeId(ds.IECBodyImplType[0].BodyImplTypeId);
            Assert.Equal("ST", type.TypeName);
            Assert.Equal("x := 1;", type.GetIECBodyImplRows()[0].GetIECBodyImplStatListRows()[0].BodyText);
            // The counts show that the whole typed schema travels with the copy, although only
            // three tables hold rows.
            Assert.Equal(13, copy.Tables.Count);
            Assert.Equal(15, copy.Relations.Count);
        }
    }

    [Fact]
    public void VariableDeclDsRowsFollowRelationsAndSurviveXmlAndBinary()
    {
        VariableDeclDs ds = new VariableDeclDs();
        VariableDeclDs.IECRetainTypeRow retain = ds.IECRetainType.NewIECRetainTypeRow();
        retain.RetainTypeName = "RETAIN";
        ds.IECRetainType.AddIECRetainTypeRow(retain);
        VariableDeclDs.IECVarDeclRow decl = ds.IECVarDecl.NewIECVarDeclRow();
        decl.ParentElemId = 1;
        decl.ParentId = 2;
        decl.VarTypeId = 3;
        decl.ElemId = 4;
        decl.VarName = "Buffer";
        // The retain type is linked by key, while the dimension below is linked by parent row, so
        // both ways are covered.
        decl.RetainTypeId = retain.RetainTypeId;
        ds.IECVarDecl.AddIECVarDeclRow(decl);
        VariableDeclDs.IECVarDeclArrayRow arr = ds.IECVarDeclArray.NewIECVarDeclArrayRow();
        arr.VarDeclId = decl.VarDeclId;
        arr.DataTypeId = 5;
        arr.Length = 10;
        ds.IECVarDeclArray.AddIECVarDeclArrayRow(arr);
        VariableDeclDs.IECVarDeclArrayDimRow dim = ds.IECVarDeclArrayDim.NewIECVarDeclArrayDimRow();
        dim.IECVarDeclArrayRow = arr;
        dim.DimIndex = 0;
        dim.LBound = 1;
        dim.UBound = 10;
        ds.IECVarDeclArrayDim.AddIECVarDeclArrayDimRow(dim);

        // The original is tested with the copies, so a failure in a copy can be told apart from a
        // failure in the relations themselves.
        foreach (VariableDeclDs copy in new[] { ds, ViaXml(ds), ViaBinary(ds) })
        {
            VariableDeclDs.IECVarDeclRow row = copy.IECVarDecl.FindByVarDeclId(decl.VarDeclId);
            Assert.Equal("RETAIN", row.IECRetainTypeRow.RetainTypeName);
            Assert.Equal(10, row.GetIECVarDeclArrayRows()[0].GetIECVarDeclArrayDimRows()[0].UBound);
        }
    }

    [Fact]
    public void DataTypeDsRowsFollowRelationsAndSurviveXmlAndBinary()
    {
        DataTypeDs ds = new DataTypeDs();
        DataTypeDs.IECDataTypeRow point = ds.IECDataType.NewIECDataTypeRow();
        point.TypeName = "Point";
        point.DataTypeGroupId = 2;
        ds.IECDataType.AddIECDataTypeRow(point);
        DataTypeDs.IECDataTypeDrvdStrctRow strct = ds.IECDataTypeDrvdStrct.NewIECDataTypeDrvdStrctRow();
        strct.DataTypeId = point.DataTypeId;
        strct.StrctIndex = 0;
        ds.IECDataTypeDrvdStrct.AddIECDataTypeDrvdStrctRow(strct);
        DataTypeDs.IECDataTypeRow x = ds.IECDataType.NewIECDataTypeRow();
        x.TypeName = "x";
        x.DataTypeGroupId = 6;
        // Point, its struct row and member x form a chain: parent type, then struct row, then
        // child type.
        x.DataTypeStrctId = strct.DataTypeDrvdStrctId;
        x.ValDflt = "0";
        ds.IECDataType.AddIECDataTypeRow(x);

        foreach (DataTypeDs copy in new[] { ds, ViaXml(ds), ViaBinary(ds) })
        {
            DataTypeDs.IECDataTypeRow row = copy.IECDataType.FindByDataTypeId(point.DataTypeId);
            DataTypeDs.IECDataTypeRow member = row.GetIECDataTypeDrvdStrctRows()[0].GetIECDataTypeRows()[0];
            Assert.Equal("x", member.TypeName);
            // Walking back up from the member must give the same row object that the lookup
            // returned in that copy.
            Assert.Same(row, member.IECDataTypeDrvdStrctRow.IECDataTypeRow);
        }
    }

    [Fact]
    public void EventSinkForwardsARemoteServerEventToItsSubscriber()
    {
        Hashtable props = new Hashtable();
        // Port 0 lets the system pick a free port, and binding to loopback keeps the channel
        // local.
        props["port"] = 0;
        props["bindTo"] = "127.0.0.1";
        TcpChannel channel = new TcpChannel(props, null, null);
        ChannelServices.RegisterChannel(channel, false);
        try
        {
            EventSink sink = EventSink.GetUniqueInstance();
            ObjRef reference = RemotingServices.Marshal(sink, "sink-" + Guid.NewGuid().ToString("N"));
            // The full URI is the channel's real listening address plus the object URI, with its
            // leading slash trimmed so no double slash appears.
            string sUri = ((ChannelDataStore)channel.ChannelData).ChannelUris[0] + "/" + reference.URI.TrimStart('/');
            DataTypeChangedEventArgs received = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // The handler stores the arguments and signals the wait, because the call arrives on a
            // remoting thread.
            DataTypeChangedEventHandler handler = (s, e) => { received = e; done.Set(); };
            sink.DataTypeChanged += handler;

            // the server holds only a proxy of the client's sink and calls it over the channel
            EventSink proxy = (EventSink)Activator.GetObject(typeof(EventSink), sUri);
            DataTypeDs ds = new DataTypeDs();
            DataTypeDs.IECDataTypeRow row = ds.IECDataType.NewIECDataTypeRow();
            row.TypeName = "Speed";
            row.DataTypeGroupId = 6;
            ds.IECDataType.AddIECDataTypeRow(row);
            // Calling through the proxy sends the arguments over the channel, not as a direct
            // in-process call.
            proxy.IDataType_DataTypeChanged(null, new DataTypeChangedEventArgs(ds, IPAddress.Parse("127.0.0.1")));

            // The test waits at most ten seconds for the event before it fails.
            Assert.True(done.WaitOne(10000));
            sink.DataTypeChanged -= handler;
            RemotingServices.Disconnect(sink);
            // A different object shows that the DataSet was sent by value and rebuilt on the
            // receiving side.
            Assert.NotSame(ds, received.DataTypeMerge);
            Assert.Equal("Speed", received.DataTypeMerge.IECDataType[0].TypeName);
            Assert.Equal(IPAddress.Parse("127.0.0.1"), received.OriginatorIp);
        }
        finally
        {
            // The channel is unregistered even on failure, so its port and registration don't
            // carry over into other tests.
            ChannelServices.UnregisterChannel(channel);
        }
    }
}
