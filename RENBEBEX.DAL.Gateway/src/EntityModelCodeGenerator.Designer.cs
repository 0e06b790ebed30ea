#pragma warning disable 1591

namespace RENBEBEX.DAL.Gateway {
    using RENBEBEX.DAL.Gateway.Entities.Identity;
    using Microsoft.Data.SqlClient;
    using System;
    using Microsoft.EntityFrameworkCore;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    public class tblSiteCustomisationSetting
    {
            public int ID {get; set;}

            public byte[] oLogoImage {get; set;}

    
            [StringLength(50)]
            public System.String sLogoImageMimeType {get; set;}

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblIncomingProtocol")]
    public class tblIncomingProtocol
    {
            [Key]
            public System.Byte yIncomingProtocol {get; set;}

    
            [StringLength(50)]
            public System.String sIncomingProtocol {get; set;}


        public virtual System.Collections.Generic.ICollection<tblEmailAccountSetting> tblEmailAccountSettings {get; set;}


        public tblIncomingProtocol()
        {
            tblEmailAccountSettings = new System.Collections.Generic.HashSet<tblEmailAccountSetting>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblIncomingEmailAttachment")]
    public class tblIncomingEmailAttachment
    {
            [Key]
            public System.Int32 lIncomingEmailAttachmentID {get; set;}

            public System.Int32 lIncomingEmailID {get; set;}

            public System.Int32 lEmbeddedFileID {get; set;}

            public System.Boolean bHTMLBodyPart {get; set;}


        public virtual System.Collections.Generic.ICollection<tblEmailProcessorLog> tblEmailProcessorLogs {get; set;}

        public virtual tblEmbeddedFile tblEmbeddedFile {get; set;}

        public virtual tblIncomingEmail tblIncomingEmail {get; set;}


        public tblIncomingEmailAttachment()
        {
            tblEmailProcessorLogs = new System.Collections.Generic.HashSet<tblEmailProcessorLog>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblIncomingEmail")]
    public class tblIncomingEmail
    {
            [Key]
            public System.Int32 lIncomingEmailID {get; set;}

            public System.Nullable<System.DateTime> dtReceived {get; set;}

    
            [Required(AllowEmptyStrings=true)]
            [StringLength(200)]
            public System.String sSender {get; set;}

    
            [Required(AllowEmptyStrings=true)]
            [StringLength(998)]
            public System.String sSubject {get; set;}

            public System.Boolean bHTMLEmail {get; set;}

    
            [Required(AllowEmptyStrings=true)]
            public System.String sBody {get; set;}

            public System.Boolean bProcessed {get; set;}

    
            [StringLength(500)]
            public System.String sUid {get; set;}


        public virtual System.Collections.Generic.ICollection<tblEmailProcessorLog> tblEmailProcessorLogs {get; set;}

        public virtual System.Collections.Generic.ICollection<tblEmailRuleMatch> tblEmailRuleMatches {get; set;}

        public virtual System.Collections.Generic.ICollection<tblIncomingEmailAttachment> tblIncomingEmailAttachments {get; set;}


        public tblIncomingEmail()
        {
            tblEmailProcessorLogs = new System.Collections.Generic.HashSet<tblEmailProcessorLog>();
            tblEmailRuleMatches = new System.Collections.Generic.HashSet<tblEmailRuleMatch>();
            tblIncomingEmailAttachments = new System.Collections.Generic.HashSet<tblIncomingEmailAttachment>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    public class tblIncomingEmailErrors
    {
           
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblEmailRule")]
    public class tblEmailRule
    {
            [Key]
            public System.Int32 lEmailRuleID {get; set;}

    
            [Required]
            [StringLength(200)]
            public System.String sRuleName {get; set;}

            public System.DateTime dtUpdate {get; set;}

            public System.Guid uUpdateUserID {get; set;}

    
            [StringLength(2000)]
            public System.String sSenderFilter {get; set;}

    
            [StringLength(2000)]
            public System.String sSubjectFilter {get; set;}

    
            [StringLength(2000)]
            public System.String sMessageFilter {get; set;}

    
            [StringLength(200)]
            public System.String sFileTypeFilter {get; set;}

            public System.Int32 lDatabaseID {get; set;}

            public System.Int32 lAutoImportID {get; set;}

            public System.Boolean bDeleted {get; set;}

            public System.Boolean bInactive {get; set;}

            public System.Byte lEmailRuleSubjectNameMatchTypeID {get; set;}


        public virtual AspNetUser AspNetUsers {get; set;}

        public virtual tblDatabase tblDatabase {get; set;}

        public virtual System.Collections.Generic.ICollection<tblEmailProcessorLog> tblEmailProcessorLogs {get; set;}

        public virtual tblEmailRuleSubjectNameMatchType tblEmailRuleSubjectNameMatchType {get; set;}

        public virtual System.Collections.Generic.ICollection<tblEmailRuleMatch> tblEmailRuleMatches {get; set;}


        public tblEmailRule()
        {
            tblEmailProcessorLogs = new System.Collections.Generic.HashSet<tblEmailProcessorLog>();
            tblEmailRuleMatches = new System.Collections.Generic.HashSet<tblEmailRuleMatch>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblEmailProcessorAction")]
    public class tblEmailProcessorAction
    {
            [Key]
            [DatabaseGenerated(DatabaseGeneratedOption.None)]
            public System.Int32 lEmailProcessorActionID {get; set;}

    
            [Required]
            [StringLength(100)]
            public System.String sAction {get; set;}


        public virtual System.Collections.Generic.ICollection<tblEmailProcessorLog> tblEmailProcessorLogs {get; set;}


        public tblEmailProcessorAction()
        {
            tblEmailProcessorLogs = new System.Collections.Generic.HashSet<tblEmailProcessorLog>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    [Table("tblEmailEncryptionType")]
    public class tblEmailEncryptionType
    {
            [Key]
            public System.Byte yEncryption {get; set;}

    
            [StringLength(50)]
            public System.String sEncryption {get; set;}


        public virtual System.Collections.Generic.ICollection<tblEmailAccountSetting> tblEmailAccountSettings {get; set;}


        public tblEmailEncryptionType()
        {
            tblEmailAccountSettings = new System.Collections.Generic.HashSet<tblEmailAccountSetting>();
        }

    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("EntityModelCodeGenerator", "v6.0")]
    public class tblDBLogMessage
    {
           
    }
    
}
#pragma warning restore 1591
