namespace CYVETO.Sys.EPDService {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:EPD")]
    public enum epdactionupdatetype {
        
        /// <remarks/>
        Receive,
        
        /// <remarks/>
        Return,
        
        /// <remarks/>
        Accept,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:EPD")]
    public enum epdlistname {
        
        /// <remarks/>
        ListActions_Paper,
        
        /// <remarks/>
        ListActiveUsers,
        
        /// <remarks/>
        ListApprovalScriptRows,
        
        /// <remarks/>
        ListApprovalScriptRows_Approver,
        
        /// <remarks/>
        ListApprovalScriptRows_Creator,
        
        /// <remarks/>
        ListApprovalScripts,
        
        /// <remarks/>
        ListArchiveBatches,
        
        /// <remarks/>
        ListArchiveBatches_MyDivision,
        
        /// <remarks/>
        ListArchiveCare,
        
        /// <remarks/>
        ListComplaints,
        
        /// <remarks/>
        ListComplaints_My,
        
        /// <remarks/>
        ListContracts,
        
        /// <remarks/>
        ListContracts_My,
        
        /// <remarks/>
        ListConversions,
        
        /// <remarks/>
        ListDataBoxes,
        
        /// <remarks/>
        ListDataMessages,
        
        /// <remarks/>
        ListDataMessages_Received,
        
        /// <remarks/>
        ListDataMessages_Send,
        
        /// <remarks/>
        ListDataMessages_My,
        
        /// <remarks/>
        ListDataMessages_SendDelivery,
        
        /// <remarks/>
        ListDataStorageLogs,
        
        /// <remarks/>
        ListDispatchWaveRows,
        
        /// <remarks/>
        ListDispatchWaveRows_ToSend,
        
        /// <remarks/>
        ListDispatchWaveRows_ToSend_My,
        
        /// <remarks/>
        ListDispatchWaveRows_Sended,
        
        /// <remarks/>
        ListDispatchWaveRows_Sended_My,
        
        /// <remarks/>
        ListDispatchWaves,
        
        /// <remarks/>
        ListDocQueues,
        
        /// <remarks/>
        ListDocumentTypes,
        
        /// <remarks/>
        ListDrawers,
        
        /// <remarks/>
        ListDrawers_My,
        
        /// <remarks/>
        ListePorts,
        
        /// <remarks/>
        ListExtraroles,
        
        /// <remarks/>
        ListExtrausers,
        
        /// <remarks/>
        ListFirms,
        
        /// <remarks/>
        ListFulltext,
        
        /// <remarks/>
        ListFulltext_Inflex,
        
        /// <remarks/>
        ListLogs,
        
        /// <remarks/>
        ListPapers,
        
        /// <remarks/>
        ListPapers_Created,
        
        /// <remarks/>
        ListPapers_My,
        
        /// <remarks/>
        ListPapers_ToReceive,
        
        /// <remarks/>
        ListPapers_Returned,
        
        /// <remarks/>
        ListPapers_Received,
        
        /// <remarks/>
        ListPapers_Waiting,
        
        /// <remarks/>
        ListPapers_Passed,
        
        /// <remarks/>
        ListPapers_WithUndoneTasks,
        
        /// <remarks/>
        ListPapers_Archive,
        
        /// <remarks/>
        ListPapers_SenderReference,
        
        /// <remarks/>
        ListPapers_PreArchive,
        
        /// <remarks/>
        ListPapers_PapersInArchiveBatch,
        
        /// <remarks/>
        ListPapers_RelatedPapers,
        
        /// <remarks/>
        ListPaperScanTickets,
        
        /// <remarks/>
        ListPrintforms,
        
        /// <remarks/>
        ListRemarks,
        
        /// <remarks/>
        ListRollItems,
        
        /// <remarks/>
        ListRolls,
        
        /// <remarks/>
        ListShredderModes,
        
        /// <remarks/>
        ListShredderPlanRows,
        
        /// <remarks/>
        ListShredderPlans,
        
        /// <remarks/>
        ListSignposts,
        
        /// <remarks/>
        ListTasks,
        
        /// <remarks/>
        ListTasks_Submitter,
        
        /// <remarks/>
        ListTasks_Solver,
        
        /// <remarks/>
        ListUsers,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:EPD")]
    public enum epdobjectname {
        
        /// <remarks/>
        Action,
        
        /// <remarks/>
        ActualUser,
        
        /// <remarks/>
        ActualUserRole,
        
        /// <remarks/>
        ApprovalScript,
        
        /// <remarks/>
        ApprovalScriptRow,
        
        /// <remarks/>
        ArchiveBatch,
        
        /// <remarks/>
        Conversion,
        
        /// <remarks/>
        DataMessage,
        
        /// <remarks/>
        DataMessageAttachment,
        
        /// <remarks/>
        DataMessageAttachments,
        
        /// <remarks/>
        DataStorage,
        
        /// <remarks/>
        DataStorageDocument,
        
        /// <remarks/>
        DataStorageDocumentFile,
        
        /// <remarks/>
        DataStorageDocumentFileVersion,
        
        /// <remarks/>
        DataStorageDocumentVersion,
        
        /// <remarks/>
        DataStorageLog,
        
        /// <remarks/>
        DataStorageSharedFile,
        
        /// <remarks/>
        DispatchWave,
        
        /// <remarks/>
        DispatchWaveRow,
        
        /// <remarks/>
        Division,
        
        /// <remarks/>
        DivisionDefaultUser,
        
        /// <remarks/>
        DocQueue,
        
        /// <remarks/>
        DocumentType,
        
        /// <remarks/>
        Drawer,
        
        /// <remarks/>
        ePort,
        
        /// <remarks/>
        ePortAttachment,
        
        /// <remarks/>
        ePortAttachments,
        
        /// <remarks/>
        ePortHandover,
        
        /// <remarks/>
        Extrarole,
        
        /// <remarks/>
        Extrauser,
        
        /// <remarks/>
        Firm,
        
        /// <remarks/>
        FirmOffice,
        
        /// <remarks/>
        FirmPerson,
        
        /// <remarks/>
        Paper,
        
        /// <remarks/>
        PaperAction,
        
        /// <remarks/>
        PaperDispatchWaves,
        
        /// <remarks/>
        PaperRemarkRounds,
        
        /// <remarks/>
        PaperScanTicket,
        
        /// <remarks/>
        PaperTasks,
        
        /// <remarks/>
        PaperWithScanTickets,
        
        /// <remarks/>
        Printform,
        
        /// <remarks/>
        PrintformRow,
        
        /// <remarks/>
        Remark,
        
        /// <remarks/>
        RemarkRound,
        
        /// <remarks/>
        Role,
        
        /// <remarks/>
        RollItem,
        
        /// <remarks/>
        ShredderMode,
        
        /// <remarks/>
        ShredderPlan,
        
        /// <remarks/>
        ShredderPlanRow,
        
        /// <remarks/>
        ShredderPlanRowPart,
        
        /// <remarks/>
        Signpost,
        
        /// <remarks/>
        SignpostRow,
        
        /// <remarks/>
        SystemParameters,
        
        /// <remarks/>
        Task,
        
        /// <remarks/>
        User,
        
        /// <remarks/>
        UserRole,
        
        /// <remarks/>
        UserWorkLog,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.17929")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:EPD")]
    public enum epdactionobjectname {
        
        /// <remarks/>
        Paper,
    }
}
