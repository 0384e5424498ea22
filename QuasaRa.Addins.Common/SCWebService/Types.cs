// The data types of the QuasaRa web service (namespace http://quasara.example/), shared by
// the add-in's SOAP client and the service stand-in in stubs/QuasaRaService.
namespace QuasaRa.Addins.Common.SCWebService
{
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Account
    {
        /// <summary>
        /// XmlSerializer maps each public field to an element of the same name in the type's
        /// namespace, so renaming a field changes the XML name and the service's value no longer
        /// lands in it.
        /// </summary>
        public string NAME;
        public string SHORT_NAME;
        public string OWNER_NAME;
        public string PARENT_ACCOUNT_NAME;
        public string TYPE_NAME;
        public string INDUSTRY_NAME;
        public string RATING_NAME;
        public string OWNERSHIP_NAME;
        public string ACCOUNT_NUMBER;
        /// <summary>
        /// ANNUAL_REVENUE is text here, unlike Opportunity_CompanyAnnualRevenue, which is decimal;
        /// each value arrives in whichever form its field declares.
        /// </summary>
        public string ANNUAL_REVENUE;
        public string WEB_ADDRESS;
        public string TICKER;
        /// <summary>
        /// An int field left out of the reply stays 0, which can't be told apart from a real zero;
        /// a missing string field stays null instead.
        /// </summary>
        public int NUM_EMPLOYEES;
        public string SIC_CODE;
        public string DESCRIPTION;
        /// <summary>
        /// IS_ACTIVE and IS_PRIVATE are int, not bool, so the XML must hold a number; a value such
        /// as true fails deserialization.
        /// </summary>
        public int IS_ACTIVE;
        public int IS_PRIVATE;
        public string ENTERED_BY_NAME;
        public string MODIFIED_BY_NAME;
        public string LAST_TOUCHED_BY_NAME;
        /// <summary>
        /// Dates are plain strings: the text is kept as the service sent it, with no parsing or
        /// time-zone handling in this type.
        /// </summary>
        public string ENTERED_DATE;
        public string MODIFIED_DATE;
        public string LAST_TOUCHED_DATE;
        /// <summary>
        /// Four address blocks (PRIMARY, BILLING, SHIPPING, OTHER) repeat the same seven suffixes,
        /// the same set that WS_Order uses.
        /// </summary>
        public string PRIMARY_ADDRESS;
        public string PRIMARY_CITY;
        public string PRIMARY_STATE;
        public string PRIMARY_POSTAL_CODE;
        public string PRIMARY_COUNTRY;
        public string PRIMARY_PHONE_NUMBER;
        public string PRIMARY_FAX_NUMBER;
        public string BILLING_ADDRESS;
        public string BILLING_CITY;
        public string BILLING_STATE;
        public string BILLING_POSTAL_CODE;
        public string BILLING_COUNTRY;
        public string BILLING_PHONE_NUMBER;
        public string BILLING_FAX_NUMBER;
        public string SHIPPING_ADDRESS;
        public string SHIPPING_CITY;
        public string SHIPPING_STATE;
        public string SHIPPING_POSTAL_CODE;
        public string SHIPPING_COUNTRY;
        public string SHIPPING_PHONE_NUMBER;
        public string SHIPPING_FAX_NUMBER;
        public string OTHER_ADDRESS;
        public string OTHER_CITY;
        public string OTHER_STATE;
        public string OTHER_POSTAL_CODE;
        public string OTHER_COUNTRY;
        public string OTHER_PHONE_NUMBER;
        public string OTHER_FAX_NUMBER;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Contact
    {
        /// <summary>
        /// The same naming and null-or-zero rules as WS_Account apply; the name is split into
        /// honorific, first, middle, last and suffix parts, with no combined name field.
        /// </summary>
        public string HONORIFIC_NAME;
        public string FIRST_NAME;
        public string MIDDLE_NAME;
        public string LAST_NAME;
        public string SUFFIX_NAME;
        public string SHORT_NAME;
        public string ACCOUNT_NAME;
        public string TYPE_NAME;
        public string OWNER_NAME;
        public string JOB_TITLE;
        public string DEPARTMENT;
        public string PRIMARY_ADDRESS;
        public string PRIMARY_CITY;
        public string PRIMARY_STATE;
        public string PRIMARY_POSTAL_CODE;
        public string PRIMARY_COUNTRY;
        public string PRIMARY_PHONE_NUMBER;
        public string PRIMARY_FAX_NUMBER;
        /// <summary>
        /// WORK_EMAIL, HOME_EMAIL and ASSISTANT_EMAIL_ADDRESS are separate fields, and none of them
        /// is marked as primary.
        /// </summary>
        public string WORK_EMAIL;
        public string HOME_ADDRESS;
        public string HOME_CITY;
        public string HOME_STATE;
        public string HOME_POSTAL_CODE;
        public string HOME_COUNTRY;
        public string HOME_PHONE_NUMBER;
        public string HOME_FAX_NUMBER;
        public string HOME_EMAIL;
        public string MOBILE_PHONE;
        public string OTHER_PHONE;
        public string IM_ADDRESS;
        public string ASSISTANT_NAME;
        public string ASSISTANT_PHONE;
        public string ASSISTANT_FAX;
        public string ASSISTANT_EMAIL_ADDRESS;
        public string ASSISTANT_IM_ADDRESS;
        public string SPOUSE_NAME;
        /// <summary>
        /// ANNIVERSARY_DATE and BIRTH_DATE are text like the other dates, so sorting or formatting
        /// them needs parsing first.
        /// </summary>
        public string ANNIVERSARY_DATE;
        public string BIRTH_DATE;
        public string INFLUENCE_NAME;
        public string PERCEPTION_NAME;
        public string LEAD_SOURCE_NAME;
        /// <summary>
        /// IS_KEY_CONTACT and IS_EMAIL_OPT_OUT are int flags like IS_ACTIVE; an absent element
        /// reads as 0.
        /// </summary>
        public int IS_KEY_CONTACT;
        public int IS_EMAIL_OPT_OUT;
        public string DESCRIPTION;
        public int IS_ACTIVE;
        public int IS_PRIVATE;
        public string ENTERED_BY_NAME;
        public string MODIFIED_BY_NAME;
        public string LAST_TOUCHED_BY_NAME;
        public string ENTERED_DATE;
        public string MODIFIED_DATE;
        public string LAST_TOUCHED_DATE;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Project
    {
        /// <summary>
        /// WS_Project uses Project_-prefixed mixed-case names instead of upper case; the XML
        /// element names follow them exactly, so the casing can't be made uniform across types.
        /// </summary>
        public string Project_Name;
        public string Project_StartDate;
        public string Project_Type;
        public string Project_Owner;
        /// <summary>
        /// Project_Active is int and is the one flag of this type.
        /// </summary>
        public int Project_Active;
        public string Project_Description;
        public string Project_AccountName;
        public string Project_ParentProjectName;
        public string Project_EnteredBy;
        public string Project_ModifiedBy;
        public string Project_LastTouchedBy;
        public string Project_EnteredDate;
        public string Project_ModifiedDate;
        public string Project_LastTouchedDate;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Opportunity
    {
        /// <summary>
        /// Opportunity_Id is the only record id besides ORDER_ID;
        /// QuasaRaManager.GetOpportunityLineItems reads it, so a reply without it leads to a
        /// request for opportunity 0.
        /// </summary>
        public int Opportunity_Id;
        public string Opportunity_Name;
        public string Opportunity_Owner;
        public string Opportunity_ProjectName;
        public string Opportunity_BusinessTypeName;
        public string Opportunity_BusinessCategoryName;
        public string Opportunity_Status;
        public string Opportunity_LeadSource;
        public string Opportunity_OpenedDate;
        public string Opportunity_ForecastClosedDate;
        public string Opportunity_ActualClosedDate;
        public string Opportunity_ReferenceNumber;
        public string Opportunity_ExternalReferenceNumber;
        public string Opportunity_Description;
        /// <summary>
        /// Money fields are decimal, so the XML must carry a plain number, and it is read exactly,
        /// without floating-point rounding.
        /// </summary>
        public decimal Opportunity_TotalSellPrice;
        public decimal Opportunity_ForecastPrice;
        /// <summary>
        /// Held as a whole number; a fractional value in the reply would fail to deserialize.
        /// </summary>
        public int Opportunity_ProbabilityPercent;
        public string Opportunity_NextStep;
        public string Opportunity_EnteredBy;
        public string Opportunity_ModifiedBy;
        public string Opportunity_LastTouchedBy;
        public string Opportunity_EnteredDate;
        public string Opportunity_ModifiedDate;
        public string Opportunity_LastTouchedDate;
        /// <summary>
        /// The Company and Contact fields carry company and contact details inside the opportunity
        /// record itself, so merging them needs only this one object.
        /// </summary>
        public string Opportunity_CompanyName;
        public string Opportunity_CompanyIndustry;
        public string Opportunity_CompanyOwnership;
        public decimal Opportunity_CompanyAnnualRevenue;
        public string Opportunity_CompanyWebAddress;
        public string Opportunity_CompanyTicker;
        public int Opportunity_CompanyNumEmployees;
        public string Opportunity_CompanySicCode;
        public string Opportunity_ContactHonorific;
        public string Opportunity_ContactFirstName;
        public string Opportunity_ContactMiddleName;
        public string Opportunity_ContactLastName;
        public string Opportunity_ContactSuffix;
        /// <summary>
        /// ContactDisplayName and ContactFullDisplayName are both delivered ready-made; nothing
        /// here builds them from the name parts.
        /// </summary>
        public string Opportunity_ContactDisplayName;
        public string Opportunity_ContactFullDisplayName;
        public string Opportunity_ContactJobTitle;
        public string Opportunity_ContactDepartment;
        public string Opportunity_ContactEmailAddress;
        public string Opportunity_ContactMobilePhone;
        public string Opportunity_ContactOtherPhone;
        public string Opportunity_ContactPhoneNumber;
        public string Opportunity_ContactFaxNumber;
        /// <summary>
        /// The four address blocks match WS_Account's, with Pascal-case suffixes.
        /// </summary>
        public string Opportunity_PrimaryAddress;
        public string Opportunity_PrimaryCity;
        public string Opportunity_PrimaryState;
        public string Opportunity_PrimaryPostalCode;
        public string Opportunity_PrimaryCountry;
        public string Opportunity_PrimaryPhoneNumber;
        public string Opportunity_PrimaryFaxNumber;
        public string Opportunity_BillingAddress;
        public string Opportunity_BillingCity;
        public string Opportunity_BillingState;
        public string Opportunity_BillingPostalCode;
        public string Opportunity_BillingCountry;
        public string Opportunity_BillingPhoneNumber;
        public string Opportunity_BillingFaxNumber;
        public string Opportunity_ShippingAddress;
        public string Opportunity_ShippingCity;
        public string Opportunity_ShippingState;
        public string Opportunity_ShippingPostalCode;
        public string Opportunity_ShippingCountry;
        public string Opportunity_ShippingPhoneNumber;
        public string Opportunity_ShippingFaxNumber;
        public string Opportunity_OtherAddress;
        public string Opportunity_OtherCity;
        public string Opportunity_OtherState;
        public string Opportunity_OtherPostalCode;
        public string Opportunity_OtherCountry;
        public string Opportunity_OtherPhoneNumber;
        public string Opportunity_OtherFaxNumber;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Opp_Line_Item
    {
        /// <summary>
        /// Quantity is decimal, so fractional quantities such as 2.5 pass through; the Total fields
        /// come from the service and are not recomputed here from quantity and unit values.
        /// </summary>
        public decimal OppLineItem_Quantity;
        public string OppLineItem_UnitOfMeasure;
        public string OppLineItem_Description;
        public string OppLineItem_ModelNumber;
        public string OppLineItem_SerialNumber;
        public string OppLineItem_Sku;
        public decimal OppLineItem_UnitCost;
        /// <summary>
        /// Each Total field sits after the unit value it goes with (UnitCost then TotalUnitCost,
        /// and so on), so the fields come in pairs.
        /// </summary>
        public decimal OppLineItem_TotalUnitCost;
        public decimal OppLineItem_ListPrice;
        public decimal OppLineItem_TotalListPrice;
        public decimal OppLineItem_SellPrice;
        public decimal OppLineItem_TotalSellPrice;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Order
    {
        /// <summary>
        /// ORDER_ID is read by QuasaRaManager.GetOrderLineItems; a reply that lacks it keeps 0,
        /// which leads to a request for the line items of order 0.
        /// </summary>
        public int ORDER_ID;
        public string NAME;
        public string OWNER_NAME;
        public string PROJECT_NAME;
        public string BUSINESS_TYPE_NAME;
        public string BUSINESS_CATEGORY_NAME;
        public string ORDER_STATUS_NAME;
        public string LEAD_SOURCE_NAME;
        public string OPENED_DATE;
        public string FORECAST_CLOSED_DATE;
        public string ACTUAL_CLOSED_DATE;
        public string REFERENCE_NUMBER;
        public string EXTERNAL_REFERENCE_NUMBER;
        public string DESCRIPTION;
        public string PO_NUMBER;
        public string PO_DATE;
        /// <summary>
        /// The PO and invoice amounts are decimal while their numbers and dates are text, so only
        /// the amounts go through numeric parsing.
        /// </summary>
        public decimal PO_AMOUNT;
        public string INVOICE_NUMBER;
        public string INVOICE_DATE;
        public decimal INVOICE_AMOUNT;
        /// <summary>
        /// The profit, payment and commission figures are decimal values supplied by the service;
        /// the type derives none of them from the others, so NET_PROFIT is not computed here as
        /// GROSS_PROFIT minus OTHER_COSTS.
        /// </summary>
        public decimal TOTAL_LIST_PRICE;
        public decimal TOTAL_SELL_PRICE;
        public decimal TOTAL_COST;
        public decimal GROSS_PROFIT;
        public decimal OTHER_COSTS;
        public decimal NET_PROFIT;
        public decimal AMOUNT_DUE;
        public decimal TOTAL_PAYMENTS;
        public decimal PAYMENT_BALANCE;
        public decimal COMMISSION_EARNED;
        /// <summary>
        /// COMMISSION_PAYOUT_PERCENT is decimal, unlike the int Opportunity_ProbabilityPercent, so
        /// it can hold fractions.
        /// </summary>
        public decimal COMMISSION_PAYOUT_PERCENT;
        public decimal COMMISSION_PAYOUT_AMOUNT;
        public string ENTERED_BY_NAME;
        public string MODIFIED_BY_NAME;
        public string LAST_TOUCHED_BY_NAME;
        public string ENTERED_DATE;
        public string MODIFIED_DATE;
        public string LAST_TOUCHED_DATE;
        /// <summary>
        /// These are the same four address blocks and suffixes as in WS_Account.
        /// </summary>
        public string PRIMARY_ADDRESS;
        public string PRIMARY_CITY;
        public string PRIMARY_STATE;
        public string PRIMARY_POSTAL_CODE;
        public string PRIMARY_COUNTRY;
        public string PRIMARY_PHONE_NUMBER;
        public string PRIMARY_FAX_NUMBER;
        public string BILLING_ADDRESS;
        public string BILLING_CITY;
        public string BILLING_STATE;
        public string BILLING_POSTAL_CODE;
        public string BILLING_COUNTRY;
        public string BILLING_PHONE_NUMBER;
        public string BILLING_FAX_NUMBER;
        public string SHIPPING_ADDRESS;
        public string SHIPPING_CITY;
        public string SHIPPING_STATE;
        public string SHIPPING_POSTAL_CODE;
        public string SHIPPING_COUNTRY;
        public string SHIPPING_PHONE_NUMBER;
        public string SHIPPING_FAX_NUMBER;
        public string OTHER_ADDRESS;
        public string OTHER_CITY;
        public string OTHER_STATE;
        public string OTHER_POSTAL_CODE;
        public string OTHER_COUNTRY;
        public string OTHER_PHONE_NUMBER;
        public string OTHER_FAX_NUMBER;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Order_Line_Item
    {
        /// <summary>
        /// WS_Order_Line_Item matches WS_Opp_Line_Item field for field; the two types differ only
        /// in their prefix.
        /// </summary>
        public decimal OrderLineItem_Quantity;
        public string OrderLineItem_UnitOfMeasure;
        public string OrderLineItem_Description;
        public string OrderLineItem_ModelNumber;
        public string OrderLineItem_SerialNumber;
        public string OrderLineItem_Sku;
        public decimal OrderLineItem_UnitCost;
        public decimal OrderLineItem_TotalUnitCost;
        public decimal OrderLineItem_ListPrice;
        public decimal OrderLineItem_TotalListPrice;
        public decimal OrderLineItem_SellPrice;
        public decimal OrderLineItem_TotalSellPrice;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_Organization
    {
        /// <summary>
        /// WS_Organization has a single address and no Active flag; all its fields are text, so a
        /// missing element leaves null.
        /// </summary>
        public string NAME;
        public string ADDRESS;
        public string CITY;
        public string STATE;
        public string POSTAL_CODE;
        public string COUNTRY;
        public string PHONE_NUMBER;
        public string FAX_NUMBER;
        public string EMAIL_ADDRESS;
        public string WEB_ADDRESS;
    }

    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "http://quasara.example/")]
    public partial class WS_User_Merge
    {
        /// <summary>
        /// WS_User_Merge is the signed-in user returned by GetUser; the name comes in four
        /// ready-made forms and the phone number in three.
        /// </summary>
        public string User_FirstName;
        public string User_LastName;
        public string User_DisplayName;
        public string User_FullDisplayName;
        public string User_ShortName;
        public string User_EmailAddress;
        public string User_JobTitle;
        public string User_PhoneNumber;
        public string User_MobileNumber;
        public string User_OtherNumber;
        /// <summary>
        /// User_Active is the only non-string field; if it is absent from the reply, it reads as 0.
        /// </summary>
        public int User_Active;
    }
}
