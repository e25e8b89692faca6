/*
 * Moves the data of a steel gusset truss connection between the Robot connection model (RobotOM)
 * and the extension's core `Data` object, in both directions. `Load` fetches the connection
 * server, the active steel-connection code and the connection obtained with -1. It then decides
 * between a flange gusset and a simple gusset by casting, and records the choice in
 * `globalParams.connectionType`, which every later step branches on. `Create` fills materials and
 * bolt lists and then runs `ReadData`, in which the `SetData` overloads copy Robot values into
 * core data. `Run` calls `WriteData`, in which the `GetData` overloads copy core values back onto
 * the Robot objects before `SetToRobot` pushes them. Lengths pass through
 * `Units.BaseFromInterface` on the way in and `Units.Interface` on the way out, both with
 * `enumUnits`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using REX.Common;
using RobotOM;
using Autodesk.REX.Framework;
using REX.Common.Robot.Tools;

namespace REX.DSteelConnGussTruss
{
    /// <summary>
    /// Holds the Robot objects that `Load` captures and reuses them across the read, write and
    /// reload calls. The extension's core data is reached through `ThisExtension` cast to
    /// `Extension`.
    /// </summary>
    class RobotGussTrussFactory : REXExtensionObject
    {
        #region ATTRIBUTES
        /// <summary>
        /// Occurs when the instance of factory has added an error.
        /// </summary>
        public event FacotryEventHandler FactoryErrors = null;


        /// <summary>
        /// Raises the <see cref="FactoryErrors"/> event.
        /// </summary>
        /// <param name="text">The description of error.</param>
        /// <param name="level">The gravity level.</param>
        public void AddError(String text, REXErrorLevel level)
        {
            // With no handler attached, the error is dropped silently rather than raising a
            // NullReferenceException on a null delegate.
            if (FactoryErrors != null)
                FactoryErrors((text), level);
        }

        public delegate void FacotryEventHandler(String descError, REXErrorLevel level);

        /// <summary>
        /// Set by every `Load` from `extension.Robot.RobotApplication`. It is also passed to the
        /// material loader and to `ReadSectionData`, so it has to be set before `Create` runs.
        /// </summary>
        public RobotOM.RobotApplication m_RobotApp = null;

        /// <summary>
        /// Cast directly from the integer returned by `GetActiveCodeNumber`, and copied into
        /// `globalParams.code` by `ReadData`.
        /// </summary>
        private REX.DSteelConnGuss.Data.JointCodeNumber m_CodeNumber;
        private String m_CodeName;

        private RobotOM.RJointConnectionServer m_JointServer;
        /// <summary>
        /// `Load` overwrites this only when the connection casts to a flange gusset, so it can
        /// still hold an earlier object after a reload. Code picks between the two joint fields by
        /// `connectionType` rather than by null checks.
        /// </summary>
        private RobotOM.RJointGussetFlange m_JointGusset = null;
        /// <summary>
        /// Besides being the source and target of the simple path, this field is read and written
        /// inside the simple-plate `GetData`/`SetData` overloads for fix type and profile position.
        /// Those overloads therefore depend on it being current.
        /// </summary>
        private RobotOM.RJointGussetSimple m_JointGussetSimple = null;
        /// <summary>
        /// Its `DefType` decides `isFromStructure` and is passed to section reading. `WriteData`
        /// may replace it with the geometry control's info, and it re-fetches it after
        /// `SetToRobot`.
        /// </summary>
        private RobotOM.RJointConnectionInfo m_JointInfo = null;

        const int TRUE = 1;
        const int FALSE = 0;
        /// <summary>
        /// The unit type passed to every length conversion. Some bolt-spacing conversions pass
        /// `EUnitType.eUT_mm` literally instead, which is the same value unless this field is
        /// changed.
        /// </summary>
        public EUnitType enumUnits = EUnitType.eUT_mm;

        #endregion

        /// <summary>
        /// `Load` runs as soon as the factory is built. Its boolean result is discarded here,
        /// whereas `Reload` checks it before reading.
        /// </summary>
        public RobotGussTrussFactory(REXExtension Extension)
            : base(Extension)
        {

            Load();
        }

        /// <summary>
        /// These accessors return whatever `Load` last captured. The gusset field that does not
        /// match the connection type is null, or holds a reference from an earlier load.
        /// </summary>
        public RobotOM.RJointGussetFlange JointGusset
        {
            get { return this.m_JointGusset; }
        }
        public RobotOM.RJointGussetSimple JointGussetSimple
        {
            get { return this.m_JointGussetSimple; }
        }
        public RobotOM.RJointConnectionInfo JointInfo
        {
            get { return this.m_JointInfo; }
        }
        public String CodeName
        {
            get { return this.m_CodeName; }
        }
        public REX.DSteelConnGuss.Data.JointCodeNumber CodeNumber
        {
            get { return this.m_CodeNumber; }
        }

        #region METHODS
        /// <summary>
        /// Creates the factory.
        /// </summary>
        public void Create()
        {
            // Order matters: `LoadBolts` fills `boltsDimensionsVector` before `ReadData`, because
            // the bolt `SetData` overloads search that list to set `diam_idx`. Run in the other
            // order, every `diam_idx` would stay 0.
            Extension extension = (Extension)this.ThisExtension;

            // Removing with a freshly built delegate at the end still works, because delegates
            // compare equal when their target and method match.
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);

            // Fills `availableMaterials` in place from the Robot application held in `m_RobotApp`.
            REX.Common.Robot.Tools.RobotDataManagers.LoadSteelMaterials(
                ref (extension.Data.globalParams.availableMaterials),
                this.m_RobotApp);

            LoadBolts();

            ReadData();

            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);
        }

        public void CheckData()
        {
            REX.DSteelConnGuss.Data coreData = ((Extension)this.ThisExtension).Data;
        }
        /// <summary>
        /// Runs the factory.
        /// </summary>
        public void Run()
        {
            Extension extension = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);

            // Only writes to Robot: core data is not re-read afterwards, although `m_JointInfo` is
            // refreshed inside `WriteData`.
            WriteData();

            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);
        }

        /// <summary>
        /// Reloads the factory obtains datas from robot.
        /// </summary>
        public bool Reload()
        {
            Extension extension = (Extension)this.ThisExtension;
            FactoryErrors += new FacotryEventHandler(extension.GenerateError);

            // `Load` returns false when there is no connection server, no connection, or a
            // connection that is neither gusset type. In those cases `ReadData` is skipped and the
            // core data keeps its previous contents.
            bool OK = Load();
            if (OK)
                OK = ReadData();

            FactoryErrors -= new FacotryEventHandler(extension.GenerateError);

            return OK;
        }

        /// <summary>
        /// Copies the bolt class names, dimension names and dimensions from whichever gusset object
        /// `connectionType` selects. It returns true unconditionally and does not check that the
        /// selected joint field is non-null.
        /// </summary>
        public bool LoadBolts()
        {
            Extension extension = (Extension)this.ThisExtension;
            DSteelConnGuss.Data coreData = extension.Data;

            if (coreData.globalParams.connectionType == DSteelConnGuss.Data.GlobalParams.ConnectionType.flange)
            {
                // Names and classes are copied as they are. Only the dimensions vector on the next
                // line goes through unit conversion, with its `Count` passed as the number of
                // entries.
                Converter.Convert(m_JointGusset.BoltsClassVector, ref coreData.globalParams.boltsClassVector);
                Converter.Convert(m_JointGusset.BoltsDimensionNamesVector, ref coreData.globalParams.boltsDimensionNamesVector);
                Converter.Convert(m_JointGusset.BoltsDimensionsVector, ref coreData.globalParams.boltsDimensionsVector, m_JointGusset.BoltsDimensionsVector.Count, enumUnits, extension);
            }
            else
            {
                Converter.Convert(m_JointGussetSimple.BoltsClassVector, ref coreData.globalParams.boltsClassVector);
                Converter.Convert(m_JointGussetSimple.BoltsDimensionNamesVector, ref coreData.globalParams.boltsDimensionNamesVector);
                Converter.Convert(m_JointGussetSimple.BoltsDimensionsVector, ref coreData.globalParams.boltsDimensionsVector,
                    m_JointGussetSimple.BoltsDimensionsVector.Count, enumUnits, extension);
            }

            return true;
        }

        #region GET SET
        private void SetData(ref DSteelConnGuss.Data.GlobalParams par,
                             RobotOM.RJointGussetFlange jointGusset)
        {

            REXUnits unit = ThisExtension.Units;
        }

        /// <summary>
        /// Despite the name, this copies core plate values into the Robot flange plate. It converts
        /// each length with `Interface` and maps `v1`…`v4` to `B1`…`B4`, `ev` to `VOffset`, `eh` to
        /// `HOffset` and `e0` to `EV`.
        /// </summary>
        private void GetData(DSteelConnGuss.Data.PlateParams par, RobotOM.RJointGussetFlangePlate jointPlate)
        {
            REXUnits unit = ThisExtension.Units;

            jointPlate.Material = par.materialName;

            jointPlate.Length = unit.Interface(par.lp, enumUnits);
            jointPlate.Height = unit.Interface(par.hp, enumUnits);
            jointPlate.Thick = unit.Interface(par.tp, enumUnits);
            jointPlate.H1 = unit.Interface(par.h1, enumUnits);
            jointPlate.H2 = unit.Interface(par.h2, enumUnits);
            jointPlate.H3 = unit.Interface(par.h3, enumUnits);
            jointPlate.H4 = unit.Interface(par.h4, enumUnits);
            jointPlate.B1 = unit.Interface(par.v1, enumUnits);
            jointPlate.B2 = unit.Interface(par.v2, enumUnits);
            jointPlate.B3 = unit.Interface(par.v3, enumUnits);
            jointPlate.B4 = unit.Interface(par.v4, enumUnits);
            jointPlate.VOffset = unit.Interface(par.ev, enumUnits);
            jointPlate.HOffset = unit.Interface(par.eh, enumUnits);
            jointPlate.EV = unit.Interface(par.e0, enumUnits);
        }

        /// <summary>
        /// Writes the core plate values into the simple Robot plate. It also sets the attachment
        /// fix type and profile position on `m_JointGussetSimple` rather than on `jointPlate`. A
        /// `fixType` of 0 gives to-side and any other value gives upper edge; a `profilePosition`
        /// of 0 gives inside and any other value gives outside.
        /// </summary>
        private void GetData(DSteelConnGuss.Data.PlateParams par, RobotOM.RJointGussetSimplePlate jointPlate)
        {
            REXUnits unit = ThisExtension.Units;

            jointPlate.Material = par.materialName;

            jointPlate.Width = unit.Interface(par.lp, enumUnits);
            jointPlate.Height = unit.Interface(par.hp, enumUnits);
            jointPlate.Thick = unit.Interface(par.tp, enumUnits);
            jointPlate.DistanceEV = unit.Interface(par.ev, enumUnits);
            jointPlate.DistanceEH = unit.Interface(par.eh, enumUnits);
            jointPlate.H1 = unit.Interface(par.h1, enumUnits);
            jointPlate.H2 = unit.Interface(par.h2, enumUnits);
            jointPlate.H3 = unit.Interface(par.h3, enumUnits);
            jointPlate.H4 = unit.Interface(par.h4, enumUnits);
            jointPlate.V1 = unit.Interface(par.v1, enumUnits);
            jointPlate.V2 = unit.Interface(par.v2, enumUnits);
            jointPlate.V3 = unit.Interface(par.v3, enumUnits);
            jointPlate.V4 = unit.Interface(par.v4, enumUnits);
            m_JointGussetSimple.Attachment.FixType = (int)par.fixType == 0 ?
                    RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;
            m_JointGussetSimple.ProfilePosition = (int)par.profilePosition == 0 ? RobotOM.IRJointGussetSimpleProfilePosition.IJGSPP_INSIDE
                                                                   : RobotOM.IRJointGussetSimpleProfilePosition.IJGSPP_OUTSIDE;
        }

        /// <summary>
        /// The inverse of the flange-plate `GetData`: each Robot length is converted back with
        /// `BaseFromInterface`, using the same field pairing so that a write followed by a read
        /// round-trips.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.PlateParams par, RobotOM.RJointGussetFlangePlate jointPlate)
        {
            REXUnits unit = ThisExtension.Units;

            par.materialName = jointPlate.Material;

            par.lp = unit.BaseFromInterface(jointPlate.Length, enumUnits);
            par.hp = unit.BaseFromInterface(jointPlate.Height, enumUnits);
            par.tp = unit.BaseFromInterface(jointPlate.Thick, enumUnits);
            par.h1 = unit.BaseFromInterface(jointPlate.H1, enumUnits);
            par.h2 = unit.BaseFromInterface(jointPlate.H2, enumUnits);
            par.h3 = unit.BaseFromInterface(jointPlate.H3, enumUnits);
            par.h4 = unit.BaseFromInterface(jointPlate.H4, enumUnits);
            par.v1 = unit.BaseFromInterface(jointPlate.B1, enumUnits);
            par.v2 = unit.BaseFromInterface(jointPlate.B2, enumUnits);
            par.v3 = unit.BaseFromInterface(jointPlate.B3, enumUnits);
            par.v4 = unit.BaseFromInterface(jointPlate.B4, enumUnits);
            par.ev = unit.BaseFromInterface(jointPlate.VOffset, enumUnits);
            par.eh = unit.BaseFromInterface(jointPlate.HOffset, enumUnits);
            par.e0 = unit.BaseFromInterface(jointPlate.EV, enumUnits);
        }

        /// <summary>
        /// Reads the simple plate into core data. As in the matching `GetData`, fix type and
        /// profile position come from `m_JointGussetSimple`, not from the plate.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.PlateParams par, RobotOM.RJointGussetSimplePlate jointPlate)
        {
            REXUnits unit = ThisExtension.Units;

            par.materialName = jointPlate.Material;

            par.lp = unit.BaseFromInterface(jointPlate.Width, enumUnits);
            par.hp = unit.BaseFromInterface(jointPlate.Height, enumUnits);
            par.tp = unit.BaseFromInterface(jointPlate.Thick, enumUnits);
            par.h1 = unit.BaseFromInterface(jointPlate.H1, enumUnits);
            par.h2 = unit.BaseFromInterface(jointPlate.H2, enumUnits);
            par.h3 = unit.BaseFromInterface(jointPlate.H3, enumUnits);
            par.h4 = unit.BaseFromInterface(jointPlate.H4, enumUnits);
            par.v1 = unit.BaseFromInterface(jointPlate.V1, enumUnits);
            par.v2 = unit.BaseFromInterface(jointPlate.V2, enumUnits);
            par.v3 = unit.BaseFromInterface(jointPlate.V3, enumUnits);
            par.v4 = unit.BaseFromInterface(jointPlate.V4, enumUnits);
            par.ev = unit.BaseFromInterface(jointPlate.DistanceEV, enumUnits);
            par.eh = unit.BaseFromInterface(jointPlate.DistanceEH, enumUnits);
            // To-side becomes 0. Every other Robot fix type becomes 1, so upper edge and any
            // further enum value read the same.
            par.fixType = (DSteelConnGuss.Data.FixTypeParams)(m_JointGussetSimple.Attachment.FixType == RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE ? 0 : 1);
            par.profilePosition = (DSteelConnGuss.Data.PlateParams.ProfilePosition)(m_JointGussetSimple.ProfilePosition == RobotOM.IRJointGussetSimpleProfilePosition.IJGSPP_INSIDE ? 0 : 1);
        }

        /// <summary>
        /// Copies only the existence flag. Geometry and connectors of the same Robot member are
        /// handled by the `DiagParams` and `ConnectorParams` overloads.
        /// </summary>
        private void GetData(DSteelConnGuss.Data.BarParams par, RobotOM.RJointGussetDiagonale jointDiagonal)
        {
            jointDiagonal.Exist = par.exist;
        }

        private void SetData(ref DSteelConnGuss.Data.BarParams par, RobotOM.RJointGussetDiagonale jointDiagonal)
        {
            par.exist = jointDiagonal.Exist;
        }

        private void SetData(ref DSteelConnGuss.Data.BarParams par, RobotOM.IRJointGussetFixType jointFixType)
        {
            // Same two-way collapse as the plate fix type: to-side becomes 0, anything else
            // becomes 1.
            par.fixType = (DSteelConnGuss.Data.FixTypeParams)(jointFixType == RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE ? 0 : 1);
        }

        private void SetData(ref DSteelConnGuss.Data.GussetFlangeParams par, RobotOM.IRJointGussetFlangeProfileCutting jointProfCutting)
        {
            // True only for `I_JGFPC_CONTINUES`. `WriteData` maps false back to
            // `I_JGFPC_INDIVIDUALLY`.
            par.isContinuous12line = jointProfCutting == RobotOM.IRJointGussetFlangeProfileCutting.I_JGFPC_CONTINUES;
        }

        /// <summary>
        /// Reads a horizontal bolt row set. `Rows` is both the bolt count `nb` and the number of
        /// spacing entries the converter reads.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBoltsHorizontal jointBoltsH)
        {
            par.nb = jointBoltsH.Rows;
            par.e1 = ThisExtension.Units.BaseFromInterface(jointBoltsH.DistanceH1, enumUnits);
            par.e2 = ThisExtension.Units.BaseFromInterface(jointBoltsH.DistanceEB, enumUnits);
            Converter.Convert(jointBoltsH.Spacing, ref par.pp, jointBoltsH.Rows, EUnitType.eUT_mm, this.ThisExtension);
        }

        private void GetData(DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBoltsHorizontal jointBoltsH)
        {
            // The row count is written before the spacing vector is filled from `par.pp`.
            jointBoltsH.Rows = par.nb;
            jointBoltsH.DistanceH1 = ThisExtension.Units.Interface(par.e1, enumUnits);
            jointBoltsH.DistanceEB = ThisExtension.Units.Interface(par.e2, enumUnits);
            Converter.Convert(par.pp, jointBoltsH.Spacing, EUnitType.eUT_mm, this.ThisExtension);
        }

        private void SetData(ref DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBoltsVertical jointBoltsV)
        {
            par.nb = jointBoltsV.Rows;
            par.e1 = ThisExtension.Units.BaseFromInterface(jointBoltsV.DistanceH1, enumUnits);
            par.e2 = ThisExtension.Units.BaseFromInterface(jointBoltsV.DistanceEB, enumUnits);
            Converter.Convert(jointBoltsV.Spacing, ref par.pp, jointBoltsV.Rows, EUnitType.eUT_mm, this.ThisExtension);
        }

        private void GetData(DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBoltsVertical jointBoltsV)
        {
            jointBoltsV.Rows = par.nb;
            jointBoltsV.DistanceH1 = ThisExtension.Units.Interface(par.e1, enumUnits);
            jointBoltsV.DistanceEB = ThisExtension.Units.Interface(par.e2, enumUnits);
            Converter.Convert(par.pp, jointBoltsV.Spacing, EUnitType.eUT_mm, this.ThisExtension);
        }

        /// <summary>
        /// Besides class and diameter, finds the index of the diameter in the bolt dimension list
        /// loaded by `LoadBolts`. For a list {12, 16, 20} in the same units and a diameter of 16,
        /// `diam_idx` becomes 1. A diameter missing from the list, or an empty list, leaves it at
        /// 0.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBolts jointBolts)
        {
            par.className = jointBolts.ClassName;
            par.diameter = ThisExtension.Units.BaseFromInterface(jointBolts.Diameter, enumUnits);

            List<double> diameters = ((Extension)ThisExtension).Data.globalParams.boltsDimensionsVector;
            par.diam_idx = 0;
            for (int d = 0; d < diameters.Count; ++d)
            {
                // The 1e-12 tolerance needs practically exact equality. It matches because both
                // values went through the same `BaseFromInterface` conversion with `enumUnits`.
                if (Math.Abs(diameters[d] - par.diameter) < 1e-12)
                {
                    par.diam_idx = d;
                    break;
                }
            }
        }
        private void GetData(DSteelConnGuss.Data.PlateBoltsParams par, RobotOM.RJointGussetSimpleAttachBolts jointBolts)
        {
            jointBolts.ClassName = par.className;
            jointBolts.Diameter = ThisExtension.Units.Interface(par.diameter, enumUnits);
        }

        private void SetData(ref DSteelConnGuss.Data.PlateConnectorsParams par, RobotOM.RJointGussetSimpleAttachBolts jointBolts)
        {
            // Only the two listed shear-portion values are mapped. Any other value leaves
            // `par.shearPortion` as it was.
            switch (jointBolts.ShearPortion)
            {
                case (RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED):
                    par.shearPortion = DSteelConnGuss.Data.ShearPortionType.threaded;
                    break;
                case (RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED):
                    par.shearPortion = DSteelConnGuss.Data.ShearPortionType.unthreaded;
                    break;
            }
        }

        private void GetData(DSteelConnGuss.Data.PlateConnectorsParams par, RobotOM.RJointGussetSimpleAttachBolts jointBolts)
        {
            // Core values other than threaded and unthreaded leave the Robot shear portion
            // unchanged.
            switch (par.shearPortion)
            {
                case (DSteelConnGuss.Data.ShearPortionType.threaded):
                    jointBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED;
                    break;
                case (DSteelConnGuss.Data.ShearPortionType.unthreaded):
                    jointBolts.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED;
                    break;
            }
        }

        private void SetData(ref DSteelConnGuss.Data.PlateConnectorsParams par, RobotOM.RJointGussetSimpleAttachWelds jointWelds)
        {
            // Both weld thicknesses come through the same unit conversion as the plate lengths.
            par.thickA = ThisExtension.Units.BaseFromInterface(jointWelds.ThickEdgeA, enumUnits);
            par.thickB = ThisExtension.Units.BaseFromInterface(jointWelds.ThickEdgeB, enumUnits);
        }

        private void GetData(DSteelConnGuss.Data.PlateConnectorsParams par, RobotOM.RJointGussetSimpleAttachWelds jointWelds)
        {
            jointWelds.ThickEdgeA = ThisExtension.Units.Interface(par.thickA, enumUnits);
            jointWelds.ThickEdgeB = ThisExtension.Units.Interface(par.thickB, enumUnits);
        }

        /// <summary>
        /// Reads one bar's profile: the angle in radians, `DistanceEC`, and the section data via
        /// `ReadSectionData`, which also receives the connection's `DefType`. The Robot position is
        /// then refined by section shape into one of the core `DiagPosition` values.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.DiagParams par, RobotOM.RJointGussetDiagonale jointDiag)
        {
            par.alfa = jointDiag.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD);
            par.ec = ThisExtension.Units.BaseFromInterface(jointDiag.DistanceEC, enumUnits);


            REX.Common.Robot.Tools.RobotDataManagers.ReadSectionData(jointDiag.Profile,
                                        ref par.section, this.m_RobotApp, ThisExtension.Units, m_JointInfo.DefType);

            bool isChannelProfile = RobotDataManagers.IsChannelProfile(par.section);
            // Isosceles is forced false for channels, so a channel never ends up in an isosceles
            // position and the channel checks below always have the last word.
            bool IsIsoscelesProfile = RobotDataManagers.IsIsoscelesProfile(par.section) && !isChannelProfile;

            switch (jointDiag.Position)
            {
                // Along the longer edge, a plain profile gives `long_arm`, an isosceles one gives
                // `isosceles` and a channel gives `web`.
                case RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE:
                    par.diagPosition = DSteelConnGuss.Data.DiagPosition.long_arm;
                    if (IsIsoscelesProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.isosceles;
                    }
                    if (isChannelProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.web;
                    }
                    break;
                // A rotated channel on the longer edge is read as flange_rot.
                case RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE_ROTATED:
                    par.diagPosition = isChannelProfile ? DSteelConnGuss.Data.DiagPosition.flange_rot : DSteelConnGuss.Data.DiagPosition.long_arm_rot;
                    // Because `IsIsoscelesProfile` already excludes channels, this cannot override
                    // `flange_rot`.
                    if (IsIsoscelesProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.isosceles_rot;
                    }
                    break;
                // Along the shorter edge, a channel is read as `flange` and an isosceles profile
                // as `isosceles`, the same value the longer edge gives it.
                case RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE:
                    par.diagPosition = DSteelConnGuss.Data.DiagPosition.short_arm;
                    if (IsIsoscelesProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.isosceles;
                    }
                    if (isChannelProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.flange;
                    }
                    break;
                case RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE_ROTATED:
                // Unknown Robot positions are treated like the rotated shorter-edge case.
                default:
                    par.diagPosition = DSteelConnGuss.Data.DiagPosition.short_arm_rot;
                    if (IsIsoscelesProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.isosceles_rot;
                    }
                    if (isChannelProfile)
                    {
                        par.diagPosition = DSteelConnGuss.Data.DiagPosition.flange_rot;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes the bar angle in radians, `DistanceEC` and the material into the Robot profile.
        /// The section name is not written here. Each core position is then mapped to a Robot edge:
        /// `isosceles` and `web` become longer edge, `isosceles_rot` becomes longer edge rotated,
        /// `flange` becomes shorter edge and `flange_rot` becomes shorter edge rotated.
        /// </summary>
        private void GetData(DSteelConnGuss.Data.DiagParams par, RobotOM.RJointGussetDiagonale jointDiag)
        {
            jointDiag.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, par.alfa);
            jointDiag.DistanceEC = ThisExtension.Units.Interface(par.ec, enumUnits);

            jointDiag.Profile.Material = par.section.materialName;

            switch (par.diagPosition)
            {
                // Core positions not listed leave the Robot position untouched.
                default:
                    {
                        break;
                    }
                case DSteelConnGuss.Data.DiagPosition.long_arm: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE;
                    break;
                case DSteelConnGuss.Data.DiagPosition.long_arm_rot: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE_ROTATED;
                    break;
                case DSteelConnGuss.Data.DiagPosition.short_arm: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE;
                    break;
                case DSteelConnGuss.Data.DiagPosition.short_arm_rot: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE_ROTATED;
                    break;
                case DSteelConnGuss.Data.DiagPosition.isosceles: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE;
                    break;
                case DSteelConnGuss.Data.DiagPosition.isosceles_rot: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE_ROTATED;
                    break;
                case DSteelConnGuss.Data.DiagPosition.web: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_LONGER_EDGE;
                    break;
                case DSteelConnGuss.Data.DiagPosition.flange: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE;
                    break;
                case DSteelConnGuss.Data.DiagPosition.flange_rot: jointDiag.Position = RobotOM.IRJointGussetDiagonalePositionType.I_JGDP_ALONG_SHORTER_EDGE_ROTATED;
                    break;
            }
        }

        /// <summary>
        /// Reads the welds and bolts that attach a bar. The spacing vector holds `Rows - 1`
        /// entries, one per gap between consecutive rows; for example, 4 rows give 3 spacings. With
        /// 0 rows the count passed is -1.
        /// </summary>
        private void SetData(ref DSteelConnGuss.Data.ConnectorParams par, RobotOM.RJointGussetDiagonale jointDiag)
        {
            Converter.Convert(jointDiag.BoltsDiag.Spacing, ref par.spacing, jointDiag.BoltsDiag.Rows - 1, EUnitType.eUT_mm, this.ThisExtension);
            par.a = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.ThickFlange, enumUnits);
            par.b = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.ThickCorner, enumUnits);
            // A corner weld counts as present only when its Robot thickness is positive. Otherwise
            // `b` is set to 0.003, so the core value stays positive while `b_weld_exist` records
            // the absence. A thickness of -1, for example, gives a false flag and `b` of 0.003.
            par.b_weld_exist = par.b > 0;
            if (par.b <= 0)
            {
                par.b = 0.003;
            }
            par.l1 = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.Length1, enumUnits);
            par.l2 = ThisExtension.Units.BaseFromInterface(jointDiag.WeldsDiag.Length2, enumUnits);
            par.nb = jointDiag.BoltsDiag.Rows;
            par.e1 = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.DistanceH1, enumUnits);
            par.e2 = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.BoltAxisShift, enumUnits);
            par.cls = jointDiag.BoltsDiag.ClassName;
            par.diameter = ThisExtension.Units.BaseFromInterface(jointDiag.BoltsDiag.Diameter, enumUnits);
            // Same diameter lookup as for the plate bolts: the first entry within 1e-12 sets
            // `diam_idx`, and no match leaves 0.
            List<double> diameters = ((Extension)ThisExtension).Data.globalParams.boltsDimensionsVector;
            par.diam_idx = 0;
            for (int d = 0; d < diameters.Count; ++d)
            {
                if (Math.Abs(diameters[d] - par.diameter) < 1e-12)
                {
                    par.diam_idx = d;
                    break;
                }
            }
            // Threaded and unthreaded are mapped; other Robot values keep the previous core value.
            switch (jointDiag.BoltsDiag.ShearPortion)
            {
                case (RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED):
                    par.shearPortion = DSteelConnGuss.Data.ShearPortionType.threaded;
                    break;
                case (RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED):
                    par.shearPortion = DSteelConnGuss.Data.ShearPortionType.unthreaded;
                    break;
            }
        }

        /// <summary>
        /// Writes the weld and bolt data back onto a Robot bar. The row count is set before
        /// `Spacing` is filled, and the class and shear portion are written last.
        /// </summary>
        private void GetData(DSteelConnGuss.Data.ConnectorParams par, RobotOM.RJointGussetDiagonale jointDiag)
        {
            jointDiag.WeldsDiag.ThickFlange = ThisExtension.Units.Interface(par.a, enumUnits);
            jointDiag.WeldsDiag.ThickCorner = ThisExtension.Units.Interface(par.b, enumUnits);
            // When the core flag says there is no corner weld, the converted `b` just written is
            // replaced by -1. This mirrors the read side, which treats a thickness of zero or
            // below as absent.
            if (!par.b_weld_exist)
            {
                jointDiag.WeldsDiag.ThickCorner = -1;
            }
            jointDiag.WeldsDiag.Length1 = ThisExtension.Units.Interface(par.l1, enumUnits);
            jointDiag.WeldsDiag.Length2 = ThisExtension.Units.Interface(par.l2, enumUnits);
            jointDiag.BoltsDiag.Rows = par.nb;
            jointDiag.BoltsDiag.DistanceH1 = ThisExtension.Units.Interface(par.e1, enumUnits);
            jointDiag.BoltsDiag.BoltAxisShift = ThisExtension.Units.Interface(par.e2, enumUnits);
            jointDiag.BoltsDiag.Diameter = ThisExtension.Units.Interface(par.diameter, enumUnits);
            Converter.Convert(par.spacing, jointDiag.BoltsDiag.Spacing, EUnitType.eUT_mm, this.ThisExtension);
            jointDiag.BoltsDiag.ClassName = par.cls;
            switch (par.shearPortion)
            {
                case (DSteelConnGuss.Data.ShearPortionType.threaded):
                    jointDiag.BoltsDiag.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED;
                    break;
                case (DSteelConnGuss.Data.ShearPortionType.unthreaded):
                    jointDiag.BoltsDiag.ShearPortion = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED;
                    break;
            }
        }
        #endregion


        /// <summary>
        /// Load geometries.
        /// </summary>
        private bool Load()
        {
            Extension extension = (Extension)ThisExtension;
            m_RobotApp = extension.Robot.RobotApplication as RobotOM.RobotApplication;
            RobotOM.RobotProject project = m_RobotApp.Project;

            m_JointServer = project.Connections;
            // Read before the server null check, so the code number is updated even when `Load`
            // then fails.
            m_CodeNumber = (DSteelConnGuss.Data.JointCodeNumber)(project.Preferences.GetActiveCodeNumber(RobotOM.IRobotCodeType.I_CT_STEEL_CONNECTION));

            if (m_JointServer != null)
            {
                m_CodeName = m_RobotApp.Project.Preferences.GetActiveCode(RobotOM.IRobotCodeType.I_CT_STEEL_CONNECTION);
                m_JointInfo = m_JointServer.GetInfo(-1);

                RobotOM.IRJointConnection jointGeom = m_JointServer.Get(-1);
                if (jointGeom != null)
                {
                    // If the object passed both casts, the simple branch runs later and
                    // `connectionType` ends as simple.
                    RobotOM.RJointGussetFlange jointFlange = jointGeom as RobotOM.RJointGussetFlange;
                    if (jointFlange != null)
                    {
                        extension.Data.globalParams.connectionType = DSteelConnGuss.Data.GlobalParams.ConnectionType.flange;
                        m_JointGusset = jointFlange;
                    }
                    RobotOM.RJointGussetSimple jointSimple = jointGeom as RobotOM.RJointGussetSimple;
                    // Unlike `m_JointGusset`, this field is reassigned on every successful fetch
                    // and becomes null for a flange connection.
                    m_JointGussetSimple = jointGeom as RobotOM.RJointGussetSimple;
                    if (jointSimple != null)
                    {
                        extension.Data.globalParams.connectionType = DSteelConnGuss.Data.GlobalParams.ConnectionType.simple;
                        m_JointGussetSimple = jointSimple;
                    }
                    if (jointFlange == null && jointSimple == null)
                    {
                        return false;
                    }
                }
                else
                    return false;

            }
            else
                return false;

            return true;
        }

        /// <summary>
        /// Reads data from Robot to core data model.
        /// </summary>
        private bool ReadData()
        {
            REX.DSteelConnGuss.Data coreData = ((Extension)ThisExtension).Data;

            // Any definition type other than the wizard counts as coming from the structure.
            coreData.globalParams.isFromStructure = (m_JointInfo.DefType != RobotOM.IRJointConnectionDefType.I_JCDT_WIZARD);

            coreData.globalParams.code = m_CodeNumber;

            if (coreData.globalParams.connectionType == DSteelConnGuss.Data.GlobalParams.ConnectionType.flange)
            {
                coreData.globalParams.isAllShearPortion = m_JointGusset.IsShearPortionAllBolts;

                switch (m_JointGusset.ShearPortionAllBolts)
                {
                    case (RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED):
                        coreData.globalParams.allShearPortion = DSteelConnGuss.Data.ShearPortionType.threaded;
                        break;
                    case (RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED):
                        coreData.globalParams.allShearPortion = DSteelConnGuss.Data.ShearPortionType.unthreaded;
                        break;
                }

                // Runs before any value is read, so members with an empty material or section are
                // first filled on the Robot object. The core data then receives those defaults.
                setDefaultProfile();

                // The plate is read first. The five `BarParams` then take their existence flags;
                // the upright member is stored as `post` and read from `DiagonalUp`.
                SetData(ref coreData.gussetPlate, m_JointGusset.GussetPlate);
                SetData(ref coreData.flangeLeft, m_JointGusset.FlangeLeft);
                SetData(ref coreData.flangeRight, m_JointGusset.FlangeRight);
                SetData(ref coreData.diagonalLeft, m_JointGusset.DiagonalLeft);
                SetData(ref coreData.post, m_JointGusset.DiagonalUp);
                SetData(ref coreData.diagonalRight, m_JointGusset.DiagonalRight);

                // These calls use the `BarParams` fix-type overload, reading each member's fix
                // type from its own property on the flange gusset.
                SetData(ref coreData.flangeLeft, m_JointGusset.FixType_FlangeLeft);
                SetData(ref coreData.flangeRight, m_JointGusset.FixType_FlangeRight);
                SetData(ref coreData.diagonalLeft, m_JointGusset.FixType_DiagonalLeft);
                SetData(ref coreData.post, m_JointGusset.FixType_DiagonalUp);
                SetData(ref coreData.diagonalRight, m_JointGusset.FixType_DiagonalRight);

                SetData(ref coreData.gussetFlange, m_JointGusset.ProfileCutting);

                // These `.bar` calls use the `DiagParams` overload, which also stores the raw
                // Robot angle in `alfa`. The block after the connectors replaces that raw value.
                SetData(ref coreData.flangeLeft.bar, m_JointGusset.FlangeLeft);
                SetData(ref coreData.flangeRight.bar, m_JointGusset.FlangeRight);
                SetData(ref coreData.diagonalLeft.bar, m_JointGusset.DiagonalLeft);
                SetData(ref coreData.diagonalRight.bar, m_JointGusset.DiagonalRight);
                SetData(ref coreData.post.bar, m_JointGusset.DiagonalUp);

                SetData(ref coreData.flangeLeft.connector, m_JointGusset.FlangeLeft);
                SetData(ref coreData.flangeRight.connector, m_JointGusset.FlangeRight);
                SetData(ref coreData.diagonalLeft.connector, m_JointGusset.DiagonalLeft);
                SetData(ref coreData.diagonalRight.connector, m_JointGusset.DiagonalRight);
                SetData(ref coreData.post.connector, m_JointGusset.DiagonalUp);

                // Left-hand angles are mirrored into the core convention. With the defaults from
                // `setDefaultProfile`, a left flange at 180° gives π − π = 0, and a left diagonal
                // at 135° gives π − 3π/4 = π/4. `WriteData` reverses this with `alfa + π` and `π −
                // alfa`.
                coreData.flangeLeft.bar.alfa = (m_JointGusset.FlangeLeft.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD) - Math.PI);
                coreData.flangeRight.bar.alfa = (m_JointGusset.FlangeRight.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD));
                coreData.diagonalLeft.bar.alfa = (Math.PI - m_JointGusset.DiagonalLeft.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD));
                coreData.diagonalRight.bar.alfa = (m_JointGusset.DiagonalRight.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD));
                coreData.post.bar.alfa = (m_JointGusset.DiagonalUp.Profile.get_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD));
            }



            if (coreData.globalParams.connectionType == DSteelConnGuss.Data.GlobalParams.ConnectionType.simple)
            {
                coreData.globalParams.isAllShearPortion = m_JointGussetSimple.IsShearPortionAllBolts;

                switch (m_JointGussetSimple.ShearPortionAllBolts)
                {
                    case (RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED):
                        coreData.globalParams.allShearPortion = DSteelConnGuss.Data.ShearPortionType.threaded;
                        break;
                    case (RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED):
                        coreData.globalParams.allShearPortion = DSteelConnGuss.Data.ShearPortionType.unthreaded;
                        break;
                }

                // The simple gusset has a single member, `Diagonale`, so only `post` takes a fix
                // type and connector data from it.
                SetData(ref coreData.gussetPlate, m_JointGussetSimple.GussetPlate);
                SetData(ref coreData.post, m_JointGussetSimple.FixType);

                // All five bar geometries are read from the same `Diagonale`, so they hold
                // identical profile data after this block.
                SetData(ref coreData.post.bar, m_JointGussetSimple.Diagonale);
                SetData(ref coreData.flangeLeft.bar, m_JointGussetSimple.Diagonale);
                SetData(ref coreData.flangeRight.bar, m_JointGussetSimple.Diagonale);
                SetData(ref coreData.diagonalLeft.bar, m_JointGussetSimple.Diagonale);
                SetData(ref coreData.diagonalRight.bar, m_JointGussetSimple.Diagonale);

                SetData(ref coreData.post.connector, m_JointGussetSimple.Diagonale);

                // Rows, distances and spacing come from the horizontal and vertical sub-objects.
                // Class, diameter and `diam_idx` then come from the shared `BoltsAttach`, so both
                // directions receive the same bolt type.
                SetData(ref coreData.plateConnectors.hBolts, m_JointGussetSimple.Attachment.BoltsAttach.Horizontal);
                SetData(ref coreData.plateConnectors.vBolts, m_JointGussetSimple.Attachment.BoltsAttach.Vertical);
                SetData(ref coreData.plateConnectors.hBolts, m_JointGussetSimple.Attachment.BoltsAttach);
                SetData(ref coreData.plateConnectors.vBolts, m_JointGussetSimple.Attachment.BoltsAttach);

                SetData(ref coreData.plateConnectors, m_JointGussetSimple.Attachment.WeldsAttach);
                // This `BoltsAttach` call uses the `PlateConnectorsParams` overload and fills only
                // `shearPortion`.
                SetData(ref coreData.plateConnectors, m_JointGussetSimple.Attachment.BoltsAttach);

                // A fillet weld reads as 1 and every other Robot weld type as 0, before the cast
                // to `WeldsConnType`.
                coreData.plateConnectors.weldType = (DSteelConnGuss.Data.PlateConnectorsParams.WeldsConnType)(m_JointGussetSimple.Attachment.WeldType == RobotOM.IRJointWeldType.I_JWT_FILLET ? 1 : 0);

                coreData.plateConnectors.isPlateToMainCorner = m_JointGussetSimple.Attachment.IsPlateToMainCorner == TRUE;

                // The four side members are marked absent. `post.exist` is not touched in this
                // branch.
                coreData.flangeLeft.exist = false;
                coreData.flangeRight.exist = false;
                coreData.diagonalLeft.exist = false;
                coreData.diagonalRight.exist = false;
            }
            return true;
        }

        /// <summary>
        /// Chooses a template profile: it starts from `FlangeLeft`, then takes the last member in
        /// the order `FlangeLeft`, `FlangeRight`, `DiagonalLeft`, `DiagonalRight`, `DiagonalUp`
        /// that has both material and section set. If none has both, the template stays
        /// `FlangeLeft`'s incomplete profile, and the copies below write its values unchanged.
        /// </summary>
        private void setDefaultProfile()
        {
            RobotOM.RJointProfile prof = m_JointGusset.FlangeLeft.Profile;

            if (m_JointGusset.FlangeLeft.Profile.Material != "" && m_JointGusset.FlangeLeft.Profile.Section != "")
                prof = m_JointGusset.FlangeLeft.Profile;

            if (m_JointGusset.FlangeRight.Profile.Material != "" && m_JointGusset.FlangeRight.Profile.Section != "")
                prof = m_JointGusset.FlangeRight.Profile;

            if (m_JointGusset.DiagonalLeft.Profile.Material != "" && m_JointGusset.DiagonalLeft.Profile.Section != "")
                prof = m_JointGusset.DiagonalLeft.Profile;

            if (m_JointGusset.DiagonalRight.Profile.Material != "" && m_JointGusset.DiagonalRight.Profile.Section != "")
                prof = m_JointGusset.DiagonalRight.Profile;

            if (m_JointGusset.DiagonalUp.Profile.Material != "" && m_JointGusset.DiagonalUp.Profile.Section != "")
                prof = m_JointGusset.DiagonalUp.Profile;

            // Each member missing a material or a section gets the template's material and
            // section, a default angle in degrees and a default `DistanceEC`. The angles are:
            // right flange 0, left flange 180, left diagonal 135, right diagonal 45, upright 90.
            // The `DistanceEC` values are 10, 10, 100, 100 and 50.
            if (m_JointGusset.FlangeRight.Profile.Material == "" || m_JointGusset.FlangeRight.Profile.Section == "")
            {
                m_JointGusset.FlangeRight.Profile.Material = prof.Material;
                m_JointGusset.FlangeRight.Profile.Section = prof.Section;
                m_JointGusset.FlangeRight.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_DEG, 0);
                m_JointGusset.FlangeRight.DistanceEC = 10;
            }

            if (m_JointGusset.FlangeLeft.Profile.Material == "" || m_JointGusset.FlangeLeft.Profile.Section == "")
            {
                m_JointGusset.FlangeLeft.Profile.Material = prof.Material;
                m_JointGusset.FlangeLeft.Profile.Section = prof.Section;
                m_JointGusset.FlangeLeft.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_DEG, 180);
                m_JointGusset.FlangeLeft.DistanceEC = 10;
            }

            if (m_JointGusset.DiagonalLeft.Profile.Material == "" || m_JointGusset.DiagonalLeft.Profile.Section == "")
            {
                m_JointGusset.DiagonalLeft.Profile.Material = prof.Material;
                m_JointGusset.DiagonalLeft.Profile.Section = prof.Section;
                m_JointGusset.DiagonalLeft.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_DEG, 135);
                m_JointGusset.DiagonalLeft.DistanceEC = 100;
            }

            if (m_JointGusset.DiagonalRight.Profile.Material == "" || m_JointGusset.DiagonalRight.Profile.Section == "")
            {
                m_JointGusset.DiagonalRight.Profile.Material = prof.Material;
                m_JointGusset.DiagonalRight.Profile.Section = prof.Section;
                m_JointGusset.DiagonalRight.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_DEG, 45);
                m_JointGusset.DiagonalRight.DistanceEC = 100;
            }

            if (m_JointGusset.DiagonalUp.Profile.Material == "" || m_JointGusset.DiagonalUp.Profile.Section == "")
            {
                m_JointGusset.DiagonalUp.Profile.Material = prof.Material;
                m_JointGusset.DiagonalUp.Profile.Section = prof.Section;
                m_JointGusset.DiagonalUp.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_DEG, 90);
                m_JointGusset.DiagonalUp.DistanceEC = 50;
            }

        }

        /// <summary>
        /// Write data from core data model to Robot.
        /// </summary>
        private bool WriteData()
        {
            Extension extension = (Extension)ThisExtension;
            REX.DSteelConnGuss.Data coreData = extension.Data;

            if (coreData.globalParams.connectionType == REX.DSteelConnGuss.Data.GlobalParams.ConnectionType.flange)
            {
                m_JointGusset.IsShearPortionAllBolts = coreData.globalParams.isAllShearPortion;
                switch (coreData.globalParams.allShearPortion)
                {
                    case (DSteelConnGuss.Data.ShearPortionType.threaded):
                        m_JointGusset.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED;
                        break;
                    case (DSteelConnGuss.Data.ShearPortionType.unthreaded):
                        m_JointGusset.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED;
                        break;
                }
                GetData(coreData.gussetPlate, m_JointGusset.GussetPlate);
                // These calls use the `BarParams` overload and set only `Exist` on each Robot
                // member.
                GetData(coreData.flangeLeft, m_JointGusset.FlangeLeft);
                GetData(coreData.flangeRight, m_JointGusset.FlangeRight);
                GetData(coreData.diagonalLeft, m_JointGusset.DiagonalLeft);
                GetData(coreData.post, m_JointGusset.DiagonalUp);
                GetData(coreData.diagonalRight, m_JointGusset.DiagonalRight);

                // The `DiagParams` overload writes each core `alfa` unchanged. The angle block at
                // the end of this branch must stay after these calls, because it overwrites the
                // left-hand angles with their mirrored values.
                GetData(coreData.flangeLeft.bar, m_JointGusset.FlangeLeft);
                GetData(coreData.flangeRight.bar, m_JointGusset.FlangeRight);
                GetData(coreData.diagonalLeft.bar, m_JointGusset.DiagonalLeft);
                GetData(coreData.diagonalRight.bar, m_JointGusset.DiagonalRight);
                GetData(coreData.post.bar, m_JointGusset.DiagonalUp);

                GetData(coreData.flangeLeft.connector, m_JointGusset.FlangeLeft);
                GetData(coreData.flangeRight.connector, m_JointGusset.FlangeRight);
                GetData(coreData.diagonalLeft.connector, m_JointGusset.DiagonalLeft);
                GetData(coreData.diagonalRight.connector, m_JointGusset.DiagonalRight);
                GetData(coreData.post.connector, m_JointGusset.DiagonalUp);

                m_JointGusset.FixType_FlangeLeft = (int)coreData.flangeLeft.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;
                m_JointGusset.FixType_FlangeRight = (int)coreData.flangeRight.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;
                m_JointGusset.FixType_DiagonalLeft = (int)coreData.diagonalLeft.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;
                m_JointGusset.FixType_DiagonalUp = (int)coreData.post.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;
                m_JointGusset.FixType_DiagonalRight = (int)coreData.diagonalRight.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;

                m_JointGusset.ProfileCutting = coreData.gussetFlange.isContinuous12line ? (RobotOM.IRJointGussetFlangeProfileCutting.I_JGFPC_CONTINUES) : (RobotOM.IRJointGussetFlangeProfileCutting.I_JGFPC_INDIVIDUALLY);

                // Inverse of the mapping in `ReadData`: a core left-flange `alfa` of 0 is written
                // as π (180°), and a left-diagonal `alfa` of π/4 as 3π/4 (135°).
                m_JointGusset.FlangeLeft.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, coreData.flangeLeft.bar.alfa + Math.PI);
                m_JointGusset.FlangeRight.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, coreData.flangeRight.bar.alfa);
                m_JointGusset.DiagonalLeft.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, Math.PI - coreData.diagonalLeft.bar.alfa);
                m_JointGusset.DiagonalRight.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, coreData.diagonalRight.bar.alfa);
                m_JointGusset.DiagonalUp.Profile.set_AngleExt(RobotOM.IRJointAngleUnit.I_JAU_RAD, coreData.post.bar.alfa);
            }
            if (coreData.globalParams.connectionType == REX.DSteelConnGuss.Data.GlobalParams.ConnectionType.simple)
            {
                m_JointGussetSimple.IsShearPortionAllBolts = coreData.globalParams.isAllShearPortion;
                switch (coreData.globalParams.allShearPortion)
                {
                    case (DSteelConnGuss.Data.ShearPortionType.threaded):
                        m_JointGussetSimple.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_JBSP_THREADED;
                        break;
                    case (DSteelConnGuss.Data.ShearPortionType.unthreaded):
                        m_JointGussetSimple.ShearPortionAllBolts = RobotOM.IRJointBoltShearPortion.I_JBSP_UNTHREADED;
                        break;
                }
                GetData(coreData.gussetPlate, m_JointGussetSimple.GussetPlate);
                // Only the `post` bar and connector are written to the single `Diagonale`. The
                // other four bar entries in core data are not used on this path.
                GetData(coreData.post.bar, m_JointGussetSimple.Diagonale);
                GetData(coreData.post.connector, m_JointGussetSimple.Diagonale);
                m_JointGussetSimple.FixType = (int)coreData.post.fixType == 0 ? RobotOM.IRJointGussetFixType.I_JGF_TO_SIDE : RobotOM.IRJointGussetFixType.I_JGF_TO_UPPER_EDGE;

                // Rows and spacing go to each direction first. Class and diameter are then written
                // twice to the same `BoltsAttach`, so the `vBolts` values are the ones that
                // remain.
                GetData(coreData.plateConnectors.hBolts, m_JointGussetSimple.Attachment.BoltsAttach.Horizontal);
                GetData(coreData.plateConnectors.vBolts, m_JointGussetSimple.Attachment.BoltsAttach.Vertical);
                GetData(coreData.plateConnectors.hBolts, m_JointGussetSimple.Attachment.BoltsAttach);
                GetData(coreData.plateConnectors.vBolts, m_JointGussetSimple.Attachment.BoltsAttach);
                GetData(coreData.plateConnectors, m_JointGussetSimple.Attachment.BoltsAttach);

                GetData(coreData.plateConnectors, m_JointGussetSimple.Attachment.WeldsAttach);

                // Only `WeldsConnType.fillet` maps to a fillet weld. Every other core weld type is
                // written as groove.
                m_JointGussetSimple.Attachment.WeldType = (coreData.plateConnectors.weldType == DSteelConnGuss.Data.PlateConnectorsParams.WeldsConnType.fillet ? RobotOM.IRJointWeldType.I_JWT_FILLET : RobotOM.IRJointWeldType.I_JWT_GROOVE);

                m_JointGussetSimple.Attachment.IsPlateToMainCorner = (coreData.plateConnectors.isPlateToMainCorner) ? TRUE : FALSE;
            }

            // This check comes after all the writes above, so those writes go to the Robot objects
            // even when false is returned here.
            if (m_JointServer == null)
                return false;

            if (m_JointInfo != null)
            {
                // When the joint-selection control reports a change, its connection info replaces
                // the stored one, so the connection is written to the target the user picked.
                if (extension.m_CtrlGeom.m_UsrCtrlRobotJointNoName.WasChanged)
                {
                    m_JointInfo = extension.m_CtrlGeom.m_UsrCtrlRobotJointNoName.JointInfo;
                }

                if (coreData.globalParams.connectionType == REX.DSteelConnGuss.Data.GlobalParams.ConnectionType.flange)
                    m_JointGusset.SetToRobot(m_JointInfo);
                else
                    m_JointGussetSimple.SetToRobot(m_JointInfo);

                // Re-fetched after the push, so the next read sees the info Robot now holds,
                // including a changed `DefType`.
                m_JointInfo = m_RobotApp.Project.Connections.GetInfo(-1);
            }

            // Also returned when `m_JointInfo` is null, in which case nothing was pushed with
            // `SetToRobot`.
            return true;
        }

        #endregion
    }
}
