/*
 * Reports each required dynamic form field whose value is missing, adding one error message per
 * such field. The type code of each field picks which value property is tested: 0 is a string, 1
 * numeric, 2 decimal and 3 a date. For every type other than 0, a zero or minimum value also
 * counts as missing. A run sets the input, creates a fresh message list, calls initialize and then
 * executePrivate, which ends by calling cleanup itself.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.sdplusbaseobjects;
using System.Xml.Serialization;

public class RequiredFieldsCheck : GXProcedure
{
   /// <summary>
   /// Builds its own context and loads the data stores, and IsMain true makes cleanup close the
   /// connections.
   /// </summary>
   public RequiredFieldsCheck( )
   {
      context = new GxContext( );
      DataStoreUtil.LoadDataStores( context);
      IsMain = true;
      context.SetDefaultTheme("WorkWithPlusTheme");
   }

   /// <summary>
   /// Uses the caller's context, and IsMain false leaves its connections open at cleanup.
   /// </summary>
   public RequiredFieldsCheck( IGxContext context )
   {
      this.context = context;
      IsMain = false;
   }

   public void release( )
   {
   }

   public void execute( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields ,
                        out GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP1_Messages )
   {
      this.AV9DynamicFormFields = aP0_DynamicFormFields;
      this.AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus") ;
      initialize();
      executePrivate();
      aP1_Messages=this.AV12Messages;
   }

   /// <summary>
   /// Returns the messages as a value, and the out argument lands in the aP1_Messages field.
   /// </summary>
   public GXBaseCollection<GeneXus.Utils.SdtMessages_Message> executeUdp( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields )
   {
      execute(aP0_DynamicFormFields, out aP1_Messages);
      return AV12Messages ;
   }

   /// <summary>
   /// Runs the check on a thread-pool thread in a new instance whose context is set from this one.
   /// The method returns before that work finishes, and the out argument gets this instance's own
   /// message field.
   /// </summary>
   public void executeSubmit( GXBaseCollection<SdtMDFDynamicField> aP0_DynamicFormFields ,
                              out GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP1_Messages )
   {
      RequiredFieldsCheck objRequiredFieldsCheck;
      objRequiredFieldsCheck = new RequiredFieldsCheck();
      objRequiredFieldsCheck.AV9DynamicFormFields = aP0_DynamicFormFields;
      objRequiredFieldsCheck.AV12Messages = new GXBaseCollection<GeneXus.Utils.SdtMessages_Message>( context, "Message", "GeneXus") ;
      objRequiredFieldsCheck.context.SetSubmitInitialConfig(context);
      objRequiredFieldsCheck.initialize();
      System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objRequiredFieldsCheck);
      aP1_Messages=this.AV12Messages;
   }

   /// <summary>
   /// Writes any exception from the queued run to the event log, then rethrows it on the pool
   /// thread.
   /// </summary>
   private void executePrivateCatch( Object stateInfo )
   {
      try
      {
         ((RequiredFieldsCheck)stateInfo).executePrivate();
      }
      catch ( Exception e )
      {
         GXUtil.SaveToEventLog("Upgrades for Test", e);
         throw e;
      }
   }

   private void executePrivate( )
   {
      // The collection is indexed from 1, so the loop covers Item(1) through Item(Count).
      AV16GXV1 = 1;
      while ( AV16GXV1 <= AV9DynamicFormFields.Count )
      {
         AV8DynamicFormField = AV9DynamicFormFields.Item(AV16GXV1);
         if ( AV8DynamicFormField.gxTpr_Mdfdynamicfieldrequired )
         {
            AV10error = false;
            // Text fields count as missing when the value is empty or holds only spaces.
            if ( ( AV8DynamicFormField.gxTpr_Mdfdynamicfieldtype == 0 ) && String.IsNullOrEmpty(StringUtil.RTrim( AV8DynamicFormField.gxTpr_Mdfdynamicfieldvalue)) )
            {
               AV10error = true;
            }
            if ( AV8DynamicFormField.gxTpr_Mdfdynamicfieldtype == 3 )
            {
               // The date is missing when its formatted text is empty or "<null>", or when it
               // equals DateTime.MinValue.
               AV13text = StringUtil.Trim( context.localUtil.DToC( AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate, 2, "/"));
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13text)) || ( StringUtil.StrCmp(AV13text, "<null>") == 0 ) || ( DateTime.MinValue == AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluedate ) )
               {
                  AV10error = true;
               }
            }
            if ( AV8DynamicFormField.gxTpr_Mdfdynamicfieldtype == 2 )
            {
               // Formatted to width 9 with 2 decimals. The zero test flags any 0 value, so a
               // required decimal of 0.00 is reported.
               AV13text = StringUtil.Trim( StringUtil.Str( AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluedecimal, 9, 2));
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13text)) || ( StringUtil.StrCmp(AV13text, "<null>") == 0 ) || ( 0 == AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluedecimal ) )
               {
                  AV10error = true;
               }
            }
            if ( AV8DynamicFormField.gxTpr_Mdfdynamicfieldtype == 1 )
            {
               // Formatted to width 7 with no decimals, and a value of 0 is reported just like an
               // empty one.
               AV13text = StringUtil.Trim( StringUtil.Str( AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluenumeric, 7, 0));
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV13text)) || ( StringUtil.StrCmp(AV13text, "<null>") == 0 ) || ( 0 == AV8DynamicFormField.gxTpr_Mdfdynamicfieldvaluenumeric ) )
               {
                  AV10error = true;
               }
            }
            // The flag is reset for each required field, so each field yields at most one message.
            if ( AV10error )
            {
               AV11Message = new GeneXus.Utils.SdtMessages_Message(context);
               // Type is set to 1, and the description has the field's description in place of %1.
               AV12Messages.Add(AV11Message, 0);
               AV11Message.gxTpr_Type = 1;
               AV11Message.gxTpr_Description = StringUtil.Format( "The field '%1' is required", AV8DynamicFormField.gxTpr_Mdfdynamicfielddescription, "", "", "", "", "", "", "", "");
            }
         }
         AV16GXV1 = AV16GXV1+1;
      }
      // Cleanup runs at the end of every check, including the queued one.
      this.cleanup();
   }

   /// <summary>
   /// Closes connections only when this instance owns its context, then calls exitApplication.
   /// </summary>
   public override void cleanup( )
   {
      CloseOpenCursors();
      if ( IsMain )
      {
         context.CloseConnections();
      }
      exitApplication();
   }

   protected void CloseOpenCursors( )
   {
   }

   /// <summary>
   /// Resets the working fields and Gx_err to 0, and must run before executePrivate.
   /// </summary>
   public override void initialize( )
   {
      AV8DynamicFormField = new SdtMDFDynamicField(context);
      AV13text = "";
      AV11Message = new GeneXus.Utils.SdtMessages_Message(context);
      context.Gx_err = 0;
   }

   private int AV16GXV1 ;
   private String AV13text ;
   private bool AV10error ;
   private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> aP1_Messages ;
   private GXBaseCollection<SdtMDFDynamicField> AV9DynamicFormFields ;
   private GXBaseCollection<GeneXus.Utils.SdtMessages_Message> AV12Messages ;
   private SdtMDFDynamicField AV8DynamicFormField ;
   private GeneXus.Utils.SdtMessages_Message AV11Message ;
}
