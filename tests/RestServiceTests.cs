/*
 * Starts the program's WCF web hosts on a loopback port and drives each service through real HTTP,
 * checking status codes and JSON bodies. Server is the class fixture that all tests in
 * RestServiceTests share, and disposing it closes every host. Each test instance gets its own
 * HttpClient and cookie container, so session state lasts only within one test. Call sends a GET
 * or a JSON POST and asserts the status first, and Json parses text where exact spelling would not
 * matter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel.Web;
using System.Text;
using System.Web.Script.Serialization;
using GeneXus.Programs;
using Xunit;

// The program's own hosts, opened on a free loopback port.
public class Server : IDisposable
{
   public readonly string BaseAddress ;
   readonly WebServiceHost[] hosts ;

   public Server( )
   {
      // Binding port 0 lets the system pick a free port; the listener is stopped at once so the
      // hosts can bind that port. The base address ends in a slash, so service names append
      // directly.
      TcpListener listener = new TcpListener( IPAddress.Loopback, 0);
      listener.Start( );
      BaseAddress = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
      listener.Stop( );
      // The hosts are kept so that Dispose can close each one.
      hosts = Program.Open( BaseAddress);
   }

   public void Dispose( )
   {
      foreach ( WebServiceHost host in hosts )
      {
         host.Close( );
      }
   }
}

// One test a REST service, through HTTP; each test's client keeps its own cookies.
public class RestServiceTests : IClassFixture<Server>
{
   readonly Server server ;
   /// <summary>
   /// The cookie container carries the session cookie between calls of one test; a new
   /// RestServiceTests instance starts with none, which is how a second session is made.
   /// </summary>
   readonly HttpClient client = new HttpClient( new HttpClientHandler { CookieContainer = new CookieContainer( ) });

   public RestServiceTests( Server server )
   {
      this.server = server;
   }

   /// <summary>
   /// A null body sends a GET with the service text as given, so callers add any path or query. A
   /// body is POSTed as UTF-8 JSON to the service plus a trailing slash. The status is asserted
   /// before the body is read.
   /// </summary>
   string Call( string service, string body = null, HttpStatusCode status = HttpStatusCode.OK )
   {
      HttpResponseMessage response = body == null
         ? client.GetAsync( server.BaseAddress + service).Result
         : client.PostAsync( server.BaseAddress + service + "/", new StringContent( body, Encoding.UTF8, "application/json")).Result;
      Assert.Equal( status, response.StatusCode);
      return response.Content.ReadAsStringAsync( ).Result;
   }

   static object Json( string text )
   {
      // JavaScriptSerializer turns JSON objects into dictionaries and arrays into object arrays,
      // which is why callers cast to IDictionary and object[].
      return new JavaScriptSerializer( ).DeserializeObject( text);
   }

   [Fact]
   public void HexTextToInteger( )
   {
      Assert.Equal( "{\"DecimalValue\":31}", Call( "sdpgetdecimalfromhex", "{\"HexadecimalValueIn\":\"1F\"}"));
   }

   [Fact]
   public void HexTextToCharacter( )
   {
      Assert.Equal( "{\"UnicodeCharacter\":\"A\"}", Call( "sdpgetunicodefromhex", "{\"HexaUnicode\":\"41\"}"));
   }

   [Fact]
   public void FieldsOfEachTypeToText( )
   {
      string fields = "[{\"MDFDynamicFieldName\":\"T\",\"MDFDynamicFieldType\":0,\"MDFDynamicFieldValue\":\"abc\"},"
         + "{\"MDFDynamicFieldName\":\"N\",\"MDFDynamicFieldType\":1,\"MDFDynamicFieldValueNumeric\":42},"
         + "{\"MDFDynamicFieldName\":\"D\",\"MDFDynamicFieldType\":2,\"MDFDynamicFieldValueDecimal\":3.5},"
         + "{\"MDFDynamicFieldName\":\"Dt\",\"MDFDynamicFieldType\":3,\"MDFDynamicFieldValueDate\":\"2026-12-14\"},"
         + "{\"MDFDynamicFieldName\":\"B\",\"MDFDynamicFieldType\":4,\"MDFDynamicFieldValueCheck\":true},"
         + "{\"MDFDynamicFieldName\":\"C\",\"MDFDynamicFieldType\":5,\"MDFDynamicFieldValue\":\"vv 2\"}]";
      // The expected text shows a numeric value padded to seven characters, a decimal padded to
      // nine with two decimals, and a date as month/day/year with slashes. Parsing the response
      // first means only the decoded string is compared.
      Assert.Equal( "{T:abc}{N:     42}{D:     3.50}{Dt:12/14/2026}{B:true}{C:vv 2}", ((IDictionary)Json( Call( "sdpfieldstojson", "{\"DynamicFormFields\":" + fields + "}")))["FormFieldsJson"]);
   }

   [Fact]
   public void RequiredFieldsLeftEmptyGiveOneMessageEach( )
   {
      string fields = "[{\"MDFDynamicFieldDescription\":\"Text\",\"MDFDynamicFieldType\":0,\"MDFDynamicFieldValue\":\"   \",\"MDFDynamicFieldRequired\":true},"
         + "{\"MDFDynamicFieldDescription\":\"Numeric\",\"MDFDynamicFieldType\":1,\"MDFDynamicFieldRequired\":true},"
         + "{\"MDFDynamicFieldDescription\":\"Decimal\",\"MDFDynamicFieldType\":2,\"MDFDynamicFieldRequired\":true},"
         + "{\"MDFDynamicFieldDescription\":\"Date\",\"MDFDynamicFieldType\":3,\"MDFDynamicFieldRequired\":true},"
         + "{\"MDFDynamicFieldDescription\":\"Filled\",\"MDFDynamicFieldType\":3,\"MDFDynamicFieldValueDate\":\"2026-12-14\",\"MDFDynamicFieldRequired\":true},"
         + "{\"MDFDynamicFieldDescription\":\"Optional\",\"MDFDynamicFieldType\":0}]";
      // A text of only spaces counts as empty, and absent numeric, decimal and date values count
      // as empty too. The filled date and the optional field give no message, and the messages
      // follow the input order.
      Assert.Equal( "{\"Messages\":[{\"Type\":1,\"Description\":\"The field 'Text' is required\"},{\"Type\":1,\"Description\":\"The field 'Numeric' is required\"},"
         + "{\"Type\":1,\"Description\":\"The field 'Decimal' is required\"},{\"Type\":1,\"Description\":\"The field 'Date' is required\"}]}",
         Call( "sdpmdffieldsrequiredchek", "{\"DynamicFormFields\":" + fields + "}"));
   }

   [Fact]
   public void SampleChartData( )
   {
      // With UseRandom false the points carry their fixed values, the same bases the random test
      // bounds its values by.
      Assert.Equal( "{\"SDPlusChartDataSampleCollection\":[{\"Category\":\"Uruguay\",\"Serie1\":120},{\"Category\":\"Brasil\",\"Serie1\":140},{\"Category\":\"Spain\",\"Serie1\":100},{\"Category\":\"Argentina\",\"Serie1\":90}]}",
         Call( "sdpsamplechartdata", "{\"UseRandom\":false}"));
   }

   [Fact]
   public void DetailLevelGivesFieldsAndSettingsAndTheSameListAgain( )
   {
      string first = Call( "dynamicformsample_level_detail/?gxid=3");
      // A second call in the same session must return the identical body, field list included.
      Assert.Equal( first, Call( "dynamicformsample_level_detail/?gxid=3"));
      IDictionary detail = (IDictionary)Json( first);
      object[] fields = (object[])detail["DynamicFormFields"];
      // The settings arrive as a JSON string inside the response, so they are parsed a second
      // time. Each entry is again text holding control, property and value triples.
      object[] settings = (object[])Json( (string)detail["Gxprops_DynamicFormFields"]);
      Assert.Equal( 15, fields.Length);
      Assert.Equal( 15, settings.Length);
      // fields[9] is Field10 in zero-based order; its date is today's, written as yyyy-MM-dd.
      Assert.Equal( DateTime.Today.ToString( "yyyy-MM-dd"), ((IDictionary)fields[9])["MDFDynamicFieldValueDate"]);
      // Field1 is required, Field11 disabled, FieldCombo1 a choice list.
      Assert.Contains( "[\"Isrequired\",\"Visible\",\"True\"]", (string)settings[0]);
      Assert.Contains( "[\"Ctlmdfdynamicfieldvaluedecimal\",\"Class\",\"MDFFieldReadOnly\"]", (string)settings[10]);
      Assert.StartsWith( "[[\"Dynamicfields\",\"Itemlayout\",\"CharacterLayout\"], [\"Dynamicfields\",\"Itemlayout\",\"ComboLayout\"]", (string)settings[12]);
   }

   [Fact]
   public void OneLocationForAMap( )
   {
      Assert.Equal( "{\"MapItems\":[{\"Location\":\"-34.9,-56.2\",\"Description\":\"Montevideo\"}]}",
         Call( "sdplistlocationssetmap", "{\"SelectedItem\":\"-34.9,-56.2\",\"SelectedItemText\":\"Montevideo\"}"));
   }

   [Fact]
   public void CalendarEntriesOfOneMonthSortedByDay( )
   {
      string entries = "[{\"Year\":2026,\"Month\":5,\"Day\":15},{\"Year\":2025,\"Month\":5,\"Day\":1},{\"Year\":2026,\"Month\":5,\"Day\":3},{\"Year\":2026,\"Month\":6,\"Day\":2},{\"Year\":2026,\"Month\":5,\"Day\":28}]";
      // The 2025 entry and the June entry are dropped, and the May 2026 days 15, 3 and 28 come
      // back sorted as 3, 15, 28.
      Assert.Equal( "{\"SDPlusCalendarEntryCollectionFiltered\":[{\"Year\":2026,\"Month\":5,\"Day\":3},{\"Year\":2026,\"Month\":5,\"Day\":15},{\"Year\":2026,\"Month\":5,\"Day\":28}]}",
         Call( "sdpcalendarfilterevents", "{\"SDPlusCalendarEntryCollection\":" + entries + ",\"Year\":2026,\"Month\":5}"));
   }

   [Fact]
   public void SessionValueReadBackAsNumberInTheSameSessionOnly( )
   {
      Call( "sdpwebserversessionset", "{\"ParameterKey\":\"Amount\",\"ParameterValue\":\" 12.50 \"}");
      // The stored " 12.50 " reads back as the text "12.50", trimmed and with two decimals.
      Assert.Equal( "{\"ParameterNumValue\":\"12.50\"}", Call( "sdpwebserversessionnumget", "{\"ParameterKey\":\"Amount\"}"));
      // A new instance has an empty cookie jar and so a new session, where the key is unset and
      // reads as "0.00".
      Assert.Equal( "{\"ParameterNumValue\":\"0.00\"}", new RestServiceTests( server).Call( "sdpwebserversessionnumget", "{\"ParameterKey\":\"Amount\"}"));
   }

   [Fact]
   public void CategoryListWithImages( )
   {
      object[] rows = (object[])Json( Call( "sdpcategorylistdp/"));
      // Five rows come back; only the first and third carry a Column1 title, and the others have
      // an empty one.
      Assert.Equal( new[] { "Common", "", "Top", "", "" }, rows.Select( row => ((IDictionary)((IDictionary)row)["Column1"])["TitleInfo"]));
      IDictionary food = (IDictionary)((IDictionary)rows[1])["Column2"];
      Assert.Equal( "Food", food["TitleInfo"]);
      Assert.Equal( "Resources/WorkWithPlusTheme/458b74ea-6443-4cac-8f4e-2257c81aa822.png", food["Image"]);
      Assert.Equal( "Resources/WorkWithPlusTheme/458b74ea-6443-4cac-8f4e-2257c81aa822.png", food["Image_GXI"]);
      Assert.Equal( "sd:SDPlusBaseObjects.SDPSampleOptionScreen?1", food["ComponentToCall"]);
   }

   [Fact]
   public void BodyThatIsNotJsonIsRefusedAndTheServerGoesOn( )
   {
      // Neither text nor an empty body is JSON, and both get 400. The valid call after them still
      // returns OK, so a refused body leaves the hosts serving.
      Call( "sdpgetdecimalfromhex", "not json", HttpStatusCode.BadRequest);
      Call( "sdpgetdecimalfromhex", "", HttpStatusCode.BadRequest);
      Call( "sdpgetdecimalfromhex", "{\"HexadecimalValueIn\":\"1F\"}");
   }
}
