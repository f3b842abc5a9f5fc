/*
 * Typed CollectionBase list of IServer items whose indexer and methods cast to and from IServer.
 * The validation and change hooks are overridden with empty bodies. NoConnection is true when no
 * server reports Connected, including when the list is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections;
namespace qualelia.Utility.Collections
{
    [Serializable()]
    public class ServerCollection :
        CollectionBase
    {
        public Client.Data.IServer this[int index]
        {
            get{return ((Client.Data.IServer)(List[index]));}
            set{List[index]=value;}
        }

        public int Add(Client.Data.IServer value)
        {
            return(List.Add(value));
        }

        public int IndexOf(Client.Data.IServer value)
        {
            return(List.IndexOf(value));
        }

        public void Insert(int index, Client.Data.IServer value)
        {
            List.Insert(index,value);
        }
        
        public void Remove(Client.Data.IServer value)
        {
            List.Remove(value);
        }
        
        public Boolean Contains(Client.Data.IServer value)
        {
            return(List.Contains(value));
        }
        
        protected override void OnInsert(int index,Object value)
        {
        }

        protected override void OnRemove(int index,Object value)
        {      
        }


        protected override void OnSet(int index,Object oldValue,Object newValue)
        {
        }

        protected override void OnValidate(Object value)
        {
        }

        /// <summary>
        /// ORs every server's Connected flag: for false, true, false the flag b ends true, so
        /// NoConnection returns false. An empty collection returns true.
        /// </summary>
        public bool NoConnection
        {
            get
            {
                bool b = false;
                foreach (Client.Data.IServer s in List)
                    b = b || s.Connected;
                return !b;
            }
        }
    }
}
