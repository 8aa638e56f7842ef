namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	#region PP_ComponentTypeEnum

	/// <summary>
	/// Identifies the special type of the component which will determine a 
	/// specific processing of the component.
	/// </summary>
	public enum PP_ComponentTypeEnum
	{
		/// <summary>
		/// Only powers of two are used, starting at 0x02.
		/// </summary>
		Normal						= 0x02,
		OptionsContainer			= 0x04,
		OptionsComponent			= 0x08
	}
	#endregion

	#region PP_ConditionComponents enum

	/// <summary>
	/// Specifies the type of component which is displayed on policy conditions page.
	/// </summary>
	public enum PP_ConditionComponents
	{
		/// <summary>
		/// None is 0 and each component has its own bit from 0x2 up, with 0x1 unused, so they can
		/// be ORed together.
		/// </summary>
		None		= 0x0,
		Filters		= 0x2,
		Templates	= 0x4,
		Schedules	= 0x8,
		Languages	= 0x10,
		HtmlStationery = 0x20,
		Folders		= 0x40,
		Categories	= 0x80,
		/// <summary>
		/// The spam tag that the anti-spam filter puts on a message
		/// </summary>
		CUST_TAG	= 0x100
	}
	#endregion

    #region PP_LicenseTypeEnum enum

    /// <summary>
    /// License type of the license
    /// </summary>
    public enum PP_LicenseTypeEnum 
    {
		/// <summary>
		/// Combined licences have their own bit rather than ORing the single ones, e.g.
		/// DisclaimersAndAntiSpam is 0x80, not 0x4 | 0x2.
		/// </summary>
		Unknown				  = 0x0,
		AntiSpam              = 0x2,
		Disclaimers           = 0x4,
        Zip                   = 0x8,
        Enterprise            = 0x10,
        Archiving             = 0x20,
        DisclaimersAndArchiving = 0x40,
        DisclaimersAndAntiSpam = 0x80
    }
    #endregion

	#region PP_InstallTypeEnum enum

	/// <summary>
	/// Install type of PP services 
	/// </summary>
	public enum PP_InstallTypeEnum 
	{
		Exchange2000          = 0x0,
		Exchange2003          = 0x1,
		Separate              = 0x2
	}
	#endregion

    #region PP_OpenAttachmentEnum

    /// <summary>
    /// Describes what happens after clicking an attachment name to open or save an attachment.
    /// </summary>
    public enum PP_OpenAttachmentEnum
    {
        Open = 0x02,
        SaveToDisk = 0x04
    }
    #endregion

    #region PP_RunConfigEnum

    /// <summary>
    /// Types of config runs
    /// </summary>
    public enum PP_RunConfigEnum
    {
        InitConfig = 0x00,
        UpgradeConfig = 0x01,
        None = 0x02,
        /// <summary>
        /// Started to connect on request only: the local computer is not connected automatically
        /// </summary>
        Connect = 0x03
    }
    #endregion

    #region Context menu selection enums

    /// <summary>
    /// Describe the selection a component's context menu items are asked for
    /// (BaseComponentDescriptor.HasContextMenuItems)
    /// </summary>
    public enum PP_SelectionType
    {
    }

    public enum PP_SelectionAt
    {
    }

    public enum PP_ItemType
    {
    }

    public enum PP_ItemFileAccessMode
    {
    }
    #endregion

    #region PP_MessageSplitEnum

    /// <summary>
    /// Determines the behavior of keep-together SMTP group
    /// </summary>
    public enum PP_MessageSplitEnum
    {
        /// <summary>
        /// Values start at 1, so a default 0 matches no member.
        /// </summary>
        No  = 0x01, 
        RecommendedWhenNotGlobal =  0x02, 
        Recommended = 0x03, 
        Required = 0x04
    }
    #endregion

    #region PP_WebDavAuthType enum

    /// <summary>
    /// For WebDav authentication
    /// </summary>
    public enum PP_WebDavAuthType
    {
        Basic = 0x00,
        NTLM  = 0x01,
        Form  = 0x02
    }
    #endregion

    #region RuleTypeEx
    /// <summary>
    /// Represents the whether the rule is of content/file/disclaimer type.
    /// </summary>
    public enum PP_RuleTypeExEnum
    {
        /// <summary>
        /// Each rule type holds its own bit, starting from 0x02.
        /// </summary>
        ContentRule		            = 0x02, 	// PolicyRuleBase instances
        FileRule		            = 0x04,     // FileRuleBase instances
        DisclaimerRule              = 0x08,     // DisclaimerRuleBase instances 
        CompressionRule             = 0x10,     // CompressionRuleBase instances
        GeneralRule                 = 0x20      // GeneralRuleBase instances
    }
    #endregion
}
