namespace RSAP.CalculationService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Enums.HeatingFuelType", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public enum EnumsHeatingFuelType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Empty = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mains_Gas = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LNG = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bulk_LPG = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bottle_LPG = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LPG_special_condition = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biogas_anaerobic = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Heating_Oil = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        biodiesel_from_any_biomass_source = 71,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biodiesel_from_used_cooking_oil_only = 72,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biodiesel_from_vegetable_oil_only_not_community = 73,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Appliances_able_to_use_mineral_oil_or_liquid_biofuel = 74,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        B30K__not_community = 75,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bioethanol = 76,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        House_Coal = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Anthracite = 15,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Smokeless_Coal = 12,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wood_Logs = 20,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        wood_pellets_in_bags_for_secondary_heating = 22,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        wood_pellets_in_bags_for_secondary_heating2 = 222,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Bulk_Wood_Pellets = 23,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wood_Chips = 21,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dual_Fuel_Mineral_Wood = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Dual_Fuel_Mineral_Wood2 = 100,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _7_hour_tariff_high_rate = 32,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Standard_tarrif = 30,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _7_hour_tariff_low_rate = 31,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _10_hour_tariff_high_rate = 34,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _10_hour_tariff_low_rate = 33,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        _24_hour_heating_tariff = 35,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity_sold_to_grid = 36,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity_displaced_from_grid = 37,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity_unspecified = 39,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity = 99,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Mains_Gas_Community = 51,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LPG_Community = 52,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Heating_Oil_Community = 53,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        B30D_Community_ = 55,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Coal_Community_ = 54,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Electricity_Community = 41,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Waste_Combustion_Community = 42,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biomass_Community = 43,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Biogas_Community = 44,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WasteHeat = 45,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CHP_Community = 48,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity_generated_by_CHP = 49,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        electricity_for_pumping_in_distribution_network = 50,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        heat_from_boilers_using_biodiesel_from_any_biomass_source = 57,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        biodiesel_from_vegetable_oil_only = 58,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        from_heat_network_data = 50,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="CalculationService.ICalculationService1")]
    public interface ICalculationService1 {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/RdSapCalculationForResults", ReplyAction="http://tempuri.org/ICalculationService1/RdSapCalculationForResultsResponse")]
        System.IAsyncResult BeginRdSapCalculationForResults(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        EpcResults EndRdSapCalculationForResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/OaCalculationForXmlUsingSurvey", ReplyAction="http://tempuri.org/ICalculationService1/OaCalculationForXmlUsingSurveyResponse")]
        System.IAsyncResult BeginOaCalculationForXmlUsingSurvey(Survey_Class survey, OccupancyClass occupancy, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        ReturnResult EndOaCalculationForXmlUsingSurvey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/RdSapCalculationForXmlUsingSurvey", ReplyAction="http://tempuri.org/ICalculationService1/RdSapCalculationForXmlUsingSurveyResponse")]
        System.IAsyncResult BeginRdSapCalculationForXmlUsingSurvey(Survey_Class survey, System.Collections.ObjectModel.ObservableCollection<string> cancelledRecs, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        ReturnResult EndRdSapCalculationForXmlUsingSurvey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/GdipCalculationForXml", ReplyAction="http://tempuri.org/ICalculationService1/GdipCalculationForXmlResponse")]
        System.IAsyncResult BeginGdipCalculationForXml(string xmlIn, string oaXml, string gdipXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        ReturnResult EndGdipCalculationForXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/OaCalculationForXml", ReplyAction="http://tempuri.org/ICalculationService1/OaCalculationForXmlResponse")]
        System.IAsyncResult BeginOaCalculationForXml(string xmlIn, string oaXml, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        ReturnResult EndOaCalculationForXml(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/RdSapCalculation", ReplyAction="http://tempuri.org/ICalculationService1/RdSapCalculationResponse")]
        System.IAsyncResult BeginRdSapCalculation(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        MelnemexRdSAPEPCValues EndRdSapCalculation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/ICalculationService1/RdSapCalculationForXml", ReplyAction="http://tempuri.org/ICalculationService1/RdSapCalculationForXmlResponse")]
        System.IAsyncResult BeginRdSapCalculationForXml(string xmlIn, string transactionId, string encript, System.AsyncCallback callback, object asyncState);
        
        ReturnResult EndRdSapCalculationForXml(System.IAsyncResult result);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TickType", Namespace="http://schemas.datacontract.org/2004/07/CalculationService")]
    public enum TickType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Orange = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Green = 2,
    }
}
