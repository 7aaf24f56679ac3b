/*
 * Holds the file and user details sent to the editor about a document, as a plain data object with
 * no behaviour of its own. Most flags, the size and the timestamp are nullable, so a caller can
 * leave them unset and tell an unset value apart from an explicit false or zero. Only the nested
 * extra-info type renames its properties for JSON, to lowercase avatar and mail. Every other
 * member keeps its C# name under Newtonsoft's default naming. All members are virtual, so a
 * derived model can override any of them.
 */
using Newtonsoft.Json;
using System;

namespace QuaraNo.Cms.Wopi
{
    /// <summary>
    /// Nothing in the class checks the required fields or the 256-character limits named below, so
    /// a null or overlong value is kept exactly as set. The write flags work together:
    /// UserCanWrite, UserCanNotWriteRelative and HideSaveOption jointly decide which save options
    /// the editor shows, so change them as a set. UserExtraInfo stays null until assigned. Its type
    /// is nested here, so other code must name it as WopiFileInfoModel.UserExtraInfoModel.
    /// </summary>
    public class WopiFileInfoModel
    {
        // BaseFileName is the file name of the file. Its data type is string. This property is required.
        public virtual string BaseFileName { get; set; }

        // Size identifies the file size, in bytes. Its data type is long.
        public virtual long? Size { get; set; }

        // OwnerId is the string identifier of the owner of the file. Its data type is string and its maximum length is 256 characters. This property is required.
        public virtual string OwnerId { get; set; }

        // UserId is the string identifier of the user currently accessing the file. Its data type is string and its maximum length is 256 characters. This property is required.
        public virtual string UserId { get; set; }

        // UserCanWrite indicates if the user has permission to edit the file. Its data type is bool. The default value is false.
        // If UserCanWrite is false, the WOPI Host should:
        //      * Not provide a UserCanWrite action URL. This will make the WOPI Client present Print, Share, and Embed options to the user.
        //      * Not provide the UserCanNotWriteRelative action URL. We recommend the WOPI Client not offer “Save As“ in this scenario, but the WOPI Host should not depend on this to function properly.
        //      * Block write operations, even if the UserCanWrite action URL is implemented.
        public virtual bool? UserCanWrite { get; set; }

        // UserCanNotWriteRelative controls the availability of the “Save As” and “Save a Copy” options in the WOPI Client. Its data type is bool. The default value is false.
        // When set to false, the WOPI Client will have support for the “Save As” and “Save a Copy” options. It will be able to save the current document to a new file, and allow the user to continue editing the original document (the one open in the WOPI Client) instead of the new file.
        public virtual bool? UserCanNotWriteRelative { get; set; }

        // UserFriendlyName is the name of the user currently accessing the file. Its data type is string and its maximum length is 256 characters. This property is required.
        public virtual string UserFriendlyName { get; set; }

        // PostMessageOrigin indicates the host name of the parent web page hosting the WOPI Client. Its data type is string. The property is optional.
        // If PostMessageOrigin is not provided, the WOPI Client will not be able to communicate with the parent web page but will otherwise work.
        // When validating the HTTP origin header, the WOPI Client will extract the host name from PostMessageOrigin and validate it against the HTTP origin header.
        public virtual string PostMessageOrigin { get; set; }

        // HidePrintOption controls the availability of the print option in the file menu. Its data type is bool The default value is false.
        public virtual bool? HidePrintOption { get; set; }

        // DisablePrint is used to disable printing for users with access to the file. Its data type is bool. The default value is false.
        public virtual bool? DisablePrint { get; set; }

        // HideSaveOption controls the availability of the save option in the file menu. Its data type is bool. The default value is false.
        // When set to true and UserCanWrite is also set to true, the WOPI Client will not expose the explicit Save As action in the UI.
        // The WOPI Client will only hide the “Save As” button that is exposed when UserCanNotWriteRelative is false or has not been provided.
        // In this scenario, the WOPI Client would still exercise the PutRelativeFile WOPI call, however, the user would be unable to use the provided Save As interface in the WOPI Client.
        public virtual bool? HideSaveOption { get; set; }

        // HideExportOption controls the availability of the export option in the file menu. Its data type is bool. The default value is false.
        public virtual bool? HideExportOption { get; set; }

        // DisableExport is used to disable exporting for users with access to the file. Its data type is bool. The default value is false.
        public virtual bool? DisableExport { get; set; }

        // DisableCopy is used to disable copying for users with access to the file. Its data type is bool. The default value is false.
        public virtual bool? DisableCopy { get; set; }

        // EnableOwnerTermination is a flag for the WOPI client to know whether it's safe to terminate when the session owner disconnects from the WOPI server or not. Its data type is bool. The default value is false
        public virtual bool? EnableOwnerTermination { get; set; }

        // LastModifiedTime contains the last modified timestamp for the document. Its data type is DateTime.
        public virtual DateTime? LastModifiedTime { get; set; }

        // TemplateSource is used to set the template access URL to the WOPI Client and load them. Its data type is string.
        public virtual string TemplateSource { get; set; }

        // UserExtraInfo is a JSON object containing a user specific custom property bag to pass any user specific information. Its data type is object.
        public virtual UserExtraInfoModel UserExtraInfo { get; set; }

        // UserExtraInfoModel is a model for the UserExtraInfo property
        public class UserExtraInfoModel
        {
            // Avatar is a URL containing user's avatar image. Its data type is string.
            [JsonProperty("avatar")]
            public virtual string Avatar { get; set; }

            // Mail is user's email address. Its data type is string.
            [JsonProperty("mail")]
            public virtual string Mail { get; set; }
        }
    }
}
