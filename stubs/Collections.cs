// Stand-in for the runtime library's collections and message type (GeneXus.Utils): the members
// that this code calls. Collections are 1-based; an item type's JSON is that of its _RESTInterface.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using GeneXus.Application;

namespace GeneXus.Utils
{
   public interface IGxCollection : IEnumerable
   {
   }

   public class GXBaseCollection<T> : IGxCollection
   {
      List<T> items = new List<T>( );

      public GXBaseCollection( )
      {
      }

      // The items' type name and namespace: nothing here reads them.
      public GXBaseCollection( IGxContext context, string type, string nameSpace )
      {
      }

      public int Count
      {
         get { return items.Count; }
      }

      public object CurrentItem { get; set; }

      public T Item( int index )
      {
         return items[index - 1];
      }

      // Index 0 appends; another index puts the item at that 1-based position.
      public void Add( T item, int index )
      {
         if ( index == 0 )
         {
            items.Add( item);
         }
         else
         {
            items.Insert( index - 1, item);
         }
      }

      // Takes an item, or the _RESTInterface that wraps one.
      internal void AddItem( object item )
      {
         Add( item is T ? (T)item : (T)item.GetType( ).GetProperty( "sdt").GetValue( item), 0);
      }

      public void Clear( )
      {
         items.Clear( );
      }

      // Sorts ascending by the named fields in turn, e.g. "Month,Day"; items that tie keep their order.
      public void Sort( string fields )
      {
         IOrderedEnumerable<T> sorted = null;
         foreach ( string field in fields.Split( ',') )
         {
            PropertyInfo property = typeof(T).GetProperty( "gxTpr_" + field.Trim( ), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            Func<T, object> key = item => property.GetValue( item);
            sorted = sorted == null ? items.OrderBy( key) : sorted.ThenBy( key);
         }
         items = sorted.ToList( );
      }

      Type JsonType( )
      {
         Type rest = typeof(T).Assembly.GetType( typeof(T).FullName + "_RESTInterface") ?? typeof(T);
         return typeof(GxGenericCollection<>).MakeGenericType( rest);
      }

      public string ToJSonString( bool includeState )
      {
         Type type = JsonType( );
         using ( MemoryStream stream = new MemoryStream( ) )
         {
            new DataContractJsonSerializer( type).WriteObject( stream, Activator.CreateInstance( type, this));
            return Encoding.UTF8.GetString( stream.ToArray( ));
         }
      }

      // Replaces the items with those of the text; text that is no such list leaves the collection
      // empty and adds an error to Messages, when given.
      public bool FromJSonString( string s, GXBaseCollection<SdtMessages_Message> Messages )
      {
         items.Clear( );
         try
         {
            foreach ( object item in (IEnumerable)new DataContractJsonSerializer( JsonType( )).ReadObject( new MemoryStream( Encoding.UTF8.GetBytes( s ?? ""))) )
            {
               AddItem( item);
            }
            return true;
         }
         catch ( SerializationException e )
         {
            if ( Messages != null )
            {
               SdtMessages_Message message = new SdtMessages_Message( null);
               message.gxTpr_Type = 1;
               message.gxTpr_Description = e.Message;
               Messages.Add( message, 0);
            }
            return false;
         }
      }

      public IEnumerator GetEnumerator( )
      {
         return items.GetEnumerator( );
      }
   }

   public class GxSimpleCollection<T> : GXBaseCollection<T>
   {
   }

   // The list that WCF reads and writes: _RESTInterface items made from, and loaded into, a collection.
   public class GxGenericCollection<T> : List<T>
   {
      public GxGenericCollection( )
      {
      }

      public GxGenericCollection( IGxCollection collection )
      {
         foreach ( object item in collection )
         {
            Add( item is T ? (T)item : (T)Activator.CreateInstance( typeof(T), item));
         }
      }

      public void LoadCollection<U>( GXBaseCollection<U> collection )
      {
         foreach ( T item in this )
         {
            collection.AddItem( item);
         }
      }
   }

   public class SdtMessages_Message
   {
      public SdtMessages_Message( IGxContext context )
      {
      }

      public short gxTpr_Type { get; set; }

      public string gxTpr_Description { get; set; } = "";
   }

   [DataContract(Name = "Message", Namespace = "GeneXus")]
   public class SdtMessages_Message_RESTInterface
   {
      public SdtMessages_Message_RESTInterface( SdtMessages_Message psdt )
      {
         sdt = psdt;
      }

      public SdtMessages_Message sdt { get; set; }

      [DataMember(Name = "Type", Order = 0)]
      public short gxTpr_Type
      {
         get { return sdt.gxTpr_Type; }
         set { sdt.gxTpr_Type = value; }
      }

      [DataMember(Name = "Description", Order = 1)]
      public string gxTpr_Description
      {
         get { return sdt.gxTpr_Description; }
         set { sdt.gxTpr_Description = value; }
      }
   }
}
