/*
 * Defines one shared integer constant and the enumerations used by the pavement and foundation
 * design checks. Some of these enums are compared by order rather than only by equality, so the
 * order of their members is part of what they mean.
 */
using System;

namespace ObdeRix.Base
{
    public struct Constants
    {
        public const Int32 FoundationPlatforms = 6;
    }

    /// <summary>
    /// The values are explicit, 0 to 6, so casts to and from Int32 keep these numbers even if the
    /// members are reordered.
    /// </summary>
    public enum PlatformType
    {
        Disassemble = 0,
        DisassembleWhithGroundEnhacement = 1,
        EmbankmentLess2m = 2,
        EmbankmentLess2mWhithGroundEnhacement = 3,
        EmbankmentMore2m = 4,
        ExistingPavement = 5,
        Pavement = 6
    }
    public enum EquivalenceCoefficient {
        PavementWithAsphaltBase,
        PavementWithConcreteBase,
        ConcretePavement,
        Value
    }
    public enum DistributionOfVehicles {
        RoadMore6,
        RoadBetwen5and6,
        RoadMinor5,
        TwoTracks,
        MoreThanTwoTracks,
        Value
    }


    public enum LayerZone {
        ConcretePavement,
        ConcretePavementSupport,
        Pavement,
        PavementBase,
        EmbankmentCore,
        Base,
        GroundEnhacement,
        Ground
    }

    public enum TrafficCalcType
    {
        LinearCalc,
        NoCalc
    }

    public enum Scope {
        Public,
        Internal,
        Protected,
        Private
    }

    /// <summary>
    /// The checks compare categories with &lt; and &lt;=, so the declaration order from T00 to T4B
    /// is significant. For example, T3A &lt; T4A holds only because T3A is declared first, and
    /// reordering the members would change which rules apply.
    /// </summary>
    public enum TrafficCategory
    {
        T00,
        T0,
        T1,
        T2,
        T3A,
        T3B,
        T4A,
        T4B
    }

    public enum CheckType
    {
        Pavement,
        Foundation,
        PavementAndFoundation
    }

    public enum PavementType {
        Asphalt,
        Concrete
    }

    public enum RoadType
    {
        TypeA,
        TypeB
    }

    public enum FoundationCategory
    {
        Low,
        Medium,
        High,
    }

    public enum ErrorType {
        OK,
        Information,
        Warning,
        Error
    }

    public enum CodeObjectType {
        Class,
        Property,
        Using,
        Namespace
    }

    public enum ThermalZone
    {
        ZT1,
        ZT2,
        ZT3,
        ZT4
    }

    public enum RainyZone
    {
        ZPS,
        ZPH
    }
}
