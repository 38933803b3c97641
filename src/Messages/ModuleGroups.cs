/*
 * Declares the module groups as ChoiceGroupBase subclasses, each holding a fixed table of
 * numbered, named entries along with a group number and a group name. ModuleRegistry builds one
 * instance of each of the thirteen groups and exposes them through a single shared array. The
 * entries in a table are not in numeric order, and many numbers recur across groups; in every
 * group here a given number carries the same name, such as 1 with XnpInternal, 2 with DeviceCommon
 * or 35 with GenericFirmwareUpdate. A caller reaches a group through ModuleRegistry and then reads
 * Items, GroupId and GroupName from it.
 */
namespace Messages {
   /// <summary>
   /// Largest group, with fourteen entries; it shares 27 CameraS and 51 CameraDeveloper with
   /// PlummetCameraModule and 38 CoordTransform with CoordTransformModule.
   /// </summary>
   [Primitive]
   internal class CcbCameraModule:ChoiceGroupBase {
      
      /// <summary>
      /// Each ChoiceItem pairs a number with a name; the array is built once per instance, and
      /// ModuleRegistry creates one instance of each group.
      /// </summary>
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(16, "FileTransfer"),
         new ChoiceItem(22, "ServoFocus"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(27, "CameraS"),
         new ChoiceItem(38, "CoordTransform"),
         new ChoiceItem(39, "CameraSTest"),
         new ChoiceItem(51, "CameraDeveloper"),
         new ChoiceItem(24, "OneWireManagement"),
         new ChoiceItem(52, "ServoFocusService"),
         new ChoiceItem(55, "LaserPointerInternal"),
         new ChoiceItem(56, "FanControlService"),
      };
      
      /// <summary>
      /// Returns the array itself, not a copy, so a change to an element made through this property
      /// is seen by every later reader of the registry's instance.
      /// </summary>
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      /// <summary>
      /// Distinct across the registry: the thirteen groups use 3, 5 and each number from 16 to 26.
      /// </summary>
      public override int GroupId {
         get {
            return 23;
         }
      }
      /// <summary>
      /// The name is a fixed string and is not taken from the class name or from the entries.
      /// </summary>
      public override string GroupName {
         get {
            return "Ccb_Camera";
         }
      }
   }
   
   /// <summary>
   /// Single-entry group whose name, CoordTransformImpl, differs from its only entry,
   /// CoordTransform; unlike most groups it lists neither XnpInternal nor DeviceCommon.
   /// </summary>
   [Primitive]
   internal class CoordTransformModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(38, "CoordTransform"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 26;
         }
      }
      public override string GroupName {
         get {
            return "CoordTransformImpl";
         }
      }
   }
   
   /// <summary>
   /// Contains every entry of DeflectionLoaderModule (1, 2, 19 and 35), plus the Deflection,
   /// DeflectionTest, Variables, CommonDiagnostics and GenericDevice entries.
   /// </summary>
   [Primitive]
   internal class DeflectionModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(17, "Deflection"),
         new ChoiceItem(18, "DeflectionTest"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(19, "Stm32"),
         new ChoiceItem(35, "GenericFirmwareUpdate"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(42, "GenericDevice"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 18;
         }
      }
      public override string GroupName {
         get {
            return "Deflection";
         }
      }
   }
   
   /// <summary>
   /// A subset of DeflectionModule's table, limited to the XnpInternal, DeviceCommon, Stm32 and
   /// GenericFirmwareUpdate entries.
   /// </summary>
   [Primitive]
   internal class DeflectionLoaderModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(19, "Stm32"),
         new ChoiceItem(35, "GenericFirmwareUpdate"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 19;
         }
      }
      public override string GroupName {
         get {
            return "DeflectionLoader";
         }
      }
   }
   
   /// <summary>
   /// Shares 16 FileTransfer with both camera groups and InstrumentManagerModule; 26
   /// DiagnosticManager appears in no other group.
   /// </summary>
   [Primitive]
   internal class DiagnosticManagerModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(26, "DiagnosticManager"),
         new ChoiceItem(16, "FileTransfer"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 20;
         }
      }
      public override string GroupName {
         get {
            return "DiagnosticManager";
         }
      }
   }
   
   /// <summary>
   /// Shares 23 Serial, 50 Mx35, 46 Mx35Service and 47 Mx35Test with PcsModule; EdmTest is listed
   /// before XnpInternal, which shows that table order does not follow the numbers.
   /// </summary>
   [Primitive]
   internal class EdmModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(21, "EdmTest"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(23, "Serial"),
         new ChoiceItem(11, "Edm"),
         new ChoiceItem(50, "Mx35"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(35, "GenericFirmwareUpdate"),
         new ChoiceItem(44, "EdmService"),
         new ChoiceItem(46, "Mx35Service"),
         new ChoiceItem(47, "Mx35Test"),
         new ChoiceItem(42, "GenericDevice"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 5;
         }
      }
      public override string GroupName {
         get {
            return "Edm";
         }
      }
   }
   
   /// <summary>
   /// Single-entry group named ImDebugImpl; its entry, 37 ImDebug, also appears in
   /// InstrumentManagerModule.
   /// </summary>
   [Primitive]
   internal class ImDebugModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(37, "ImDebug"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 25;
         }
      }
      public override string GroupName {
         get {
            return "ImDebugImpl";
         }
      }
   }
   
   /// <summary>
   /// Ten entries; 14 InstrumentManager, 48 InstrumentManagerService, 49 Panorama and 54
   /// CameraUserCalibration appear in no other group.
   /// </summary>
   [Primitive]
   internal class InstrumentManagerModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(14, "InstrumentManager"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(16, "FileTransfer"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(37, "ImDebug"),
         new ChoiceItem(48, "InstrumentManagerService"),
         new ChoiceItem(49, "Panorama"),
         new ChoiceItem(54, "CameraUserCalibration"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 16;
         }
      }
      public override string GroupName {
         get {
            return "InstrumentManager";
         }
      }
   }
   
   /// <summary>
   /// Thirteen entries; it is the only group with 3 Pcs, 12 AngleTest, 15 PcsTest, 20 ServoTest and
   /// 36 PcsService.
   /// </summary>
   [Primitive]
   internal class PcsModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(15, "PcsTest"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(23, "Serial"),
         new ChoiceItem(3, "Pcs"),
         new ChoiceItem(50, "Mx35"),
         new ChoiceItem(12, "AngleTest"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(20, "ServoTest"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(36, "PcsService"),
         new ChoiceItem(46, "Mx35Service"),
         new ChoiceItem(47, "Mx35Test"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 3;
         }
      }
      public override string GroupName {
         get {
            return "Pcs";
         }
      }
   }
   
   /// <summary>
   /// Seven entries, each of which also appears in CcbCameraModule.
   /// </summary>
   [Primitive]
   internal class PlummetCameraModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(27, "CameraS"),
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(16, "FileTransfer"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(51, "CameraDeveloper"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 24;
         }
      }
      public override string GroupName {
         get {
            return "Plummet_Camera";
         }
      }
   }
   
   /// <summary>
   /// Three entries: the two shared base entries, 1 and 2, plus 4 Tilt.
   /// </summary>
   [Primitive]
   internal class TiltModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(4, "Tilt"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 17;
         }
      }
      public override string GroupName {
         get {
            return "Tilt";
         }
      }
   }
   
   /// <summary>
   /// Contains both entries of TrackerLoaderModule (1 and 35) alongside the Tracker-specific ones.
   /// </summary>
   [Primitive]
   internal class TrackerModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(5, "Tracker"),
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(2, "DeviceCommon"),
         new ChoiceItem(25, "Variables"),
         new ChoiceItem(34, "TrackerTest"),
         new ChoiceItem(35, "GenericFirmwareUpdate"),
         new ChoiceItem(32, "CommonDiagnostics"),
         new ChoiceItem(40, "CtcPcaTest"),
         new ChoiceItem(42, "GenericDevice"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 21;
         }
      }
      public override string GroupName {
         get {
            return "Tracker";
         }
      }
   }
   
   /// <summary>
   /// Lists XnpInternal and GenericFirmwareUpdate but, unlike DeflectionLoaderModule, not
   /// DeviceCommon.
   /// </summary>
   [Primitive]
   internal class TrackerLoaderModule:ChoiceGroupBase {
      
      protected ChoiceItem[] entries = new ChoiceItem[] {
         new ChoiceItem(1, "XnpInternal"),
         new ChoiceItem(35, "GenericFirmwareUpdate"),
      };
      
      public override ChoiceItem[] Items {
         get {
            return this.entries;
         }
      }
      public override int GroupId {
         get {
            return 22;
         }
      }
      public override string GroupName {
         get {
            return "TrackerLoader";
         }
      }
   }
   
   /// <summary>
   /// Implements IChannelList by handing out one static array that holds every group declared in
   /// this file.
   /// </summary>
   internal class ModuleRegistry:IChannelList {
      
      /// <summary>
      /// Initialised before the type's statics are first used; callers see the groups in this
      /// order, which runs alphabetically by class name.
      /// </summary>
      private static ChoiceGroupBase[] modules = new ChoiceGroupBase[] {
         new CcbCameraModule(),
         new CoordTransformModule(),
         new DeflectionModule(),
         new DeflectionLoaderModule(),
         new DiagnosticManagerModule(),
         new EdmModule(),
         new ImDebugModule(),
         new InstrumentManagerModule(),
         new PcsModule(),
         new PlummetCameraModule(),
         new TiltModule(),
         new TrackerModule(),
         new TrackerLoaderModule(),
      };
      
      public static ChoiceGroupBase[] Modules {
         get {
            return modules;
         }
      }
      /// <summary>
      /// Returns the same array instance as Modules, so a change through either property is seen
      /// through the other; being virtual, it can be overridden while Modules stays fixed.
      /// </summary>
      public virtual ChoiceGroupBase[] Channels {
         get {
            return modules;
         }
      }
   }
}
