using System;
using ObdeRix.Base;
using DaldeVex;

namespace ObvaTec
{
	///<summary>
	///Binder course.<br/>
	///Использовать только для закрепления слоев естественного основания и ИДО index_zone = 3.
	///</summary>
	[Serializable]
	public class Material0: Material
	{
		public Material0(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		/// <summary>
		/// This is the copy constructor used by CloneMe.
		/// </summary>
		protected Material0(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // Stiffness grows linearly with CBR. Example: CBR 2 gives 20, and the allowed range
            // 0.1..3 gives 1..30.
            get { return 10*CBR; } //Calculated by linear approximation
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// This is the only zone accepted; every other zone is rejected.
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 3;
		}
		/// <summary>
		/// Together with MaxCBR this gives the allowed bearing-ratio range of 0.1..3.
		/// </summary>
		public override double MinCBR()
		{
			return 0.1;
		}
		/// <summary>
		/// The safety factor is fixed at 1 and no notification is raised.
		/// </summary>
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		/// <summary>
		/// The copy keeps the concrete type, so its overrides still apply after cloning.
		/// </summary>
		public override Material CloneMe()
		{
			return new Material0(this);
		}
		/// <summary>
		/// A reduction of 1 leaves the thickness as it is.
		/// </summary>
		public override double ThicknessReduction()
		{
			return 1;
		}
		/// <summary>
		/// This material is accepted for every traffic category.
		/// </summary>
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		/// <summary>
		/// Zero means there is no long-term flexural tensile resistance.
		/// </summary>
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Binder course with OPS.<br/>
	///Использовать только для закрепления слоев естественного основания и ИДО index_zone = 3.
	///</summary>
	[Serializable]
	public class Material1: Material
	{
		public Material1(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material1(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // Stiffness grows linearly with CBR, so the range 0.1..3 gives 1..30.
            get { return 10*CBR; } //Calculated by linear approximation
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// Only these two zones are accepted.
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 3;
		}
		public override double MinCBR()
		{
			return 0.1;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material1(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material5: Material
	{
		public Material5(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material5(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // Stiffness grows linearly with CBR, so the range 3..5 gives 30..50.
            get { return 10*CBR; } //Calculated by linear approximation
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// Four zones are accepted. ConcretePavementSupport and Pavement are not among them.
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 5;
		}
		/// <summary>
		/// The range 3..5 starts where Material0/1 end. The following grades continue it: 5..10,
		/// 10..20, 20..30 and 30..40.
		/// </summary>
		public override double MinCBR()
		{
			return 3;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material5(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material6: Material
	{
		public Material6(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material6(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // Capped at twice the next layer's modulus, so a stiff binder cannot sit on a much
            // softer layer. Example: CBR 8 gives 80, but if the layer below has 30 the result is
            // min(80, 60) = 60. The last layer has no next layer, so it takes 10*CBR uncapped.
            get { return Layer.IsLast ? 10 * CBR : Math.Min(10 * CBR, Layer.NextLayer.Material.YoungModule * 2.0);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 10;
		}
		/// <summary>
		/// Together with MaxCBR this gives 5..10, which maps to a stiffness of 50..100 before the
		/// cap is applied.
		/// </summary>
		public override double MinCBR()
		{
			return 5;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material6(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material7: Material
	{
		public Material7(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material7(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The fixed 150 is capped at twice the next layer's modulus. Example: with 60 below,
            // min(150, 120) = 120. The last layer uses 150 uncapped, because NextLayer is only
            // read when the layer is not last.
            get { return Layer.IsLast ? 150 : Math.Min(150, Layer.NextLayer.Material.YoungModule * 2.0);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 20;
		}
		/// <summary>
		/// The range is 10..20, even though the stiffness here does not depend on CBR.
		/// </summary>
		public override double MinCBR()
		{
			return 10;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material7(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material8: Material
	{
		public Material8(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material8(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The fixed 200 is capped at 2.5 times the next layer's modulus. Example: with 60
            // below, min(200, 150) = 150; with 100 below, 200 stands.
            get { return Layer.IsLast ? 200 : Math.Min(200, Layer.NextLayer.Material.YoungModule * 2.5);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 30;
		}
		public override double MinCBR()
		{
			return 20;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material8(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material9: Material
	{
		public Material9(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material9(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The fixed 250 is capped at 2.5 times the next layer's modulus. Example: with 80
            // below, min(250, 200) = 200. The last layer uses 250 uncapped.
            get { return Layer.IsLast ? 250 : Math.Min(250, Layer.NextLayer.Material.YoungModule * 2.5);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 40;
		}
		public override double MinCBR()
		{
			return 30;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material9(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material10: Material
	{
		public Material10(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material10(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The stiffness stays fixed regardless of CBR or the layer below.
            get { return 100; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material10(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Частично обработанный по способу смешанного закрепления грунт.<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material11: Material
	{
		public Material11(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material11(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 200; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// Same as the lower-stiffness soil grades, plus ConcretePavementSupport.
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base || zone == LayerZone.ConcretePavementSupport) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 20;
		}
		public override Material CloneMe()
		{
			return new Material11(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Обработанный материал (металлургические шлаки)<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5.
	///</summary>
	[Serializable]
	public class Material16: Material
	{
		public Material16(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material16(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // This is the fixed stiffness, paired with Poisson 0.25, the only value other than
            // 0.35 in the catalogue.
            get { return 1000; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.25; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base || zone == LayerZone.ConcretePavementSupport) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		/// <summary>
		/// The minimum thickness here is 25, above the 20 used by the similar grades.
		/// </summary>
		public override double MinThickness()
		{
			return 25;
		}
		public override Material CloneMe()
		{
			return new Material16(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Слабосвязные и низкоактивные органо-минеральные смеси, щебеночно-песчаные смеси, гравийно-песчаные смеси, неактивные каменные смеси<br/>
	///Использовать для ИДО index_zone = 2; для нижней части рабочего слоя index_zone = 4.
	///</summary>
	[Serializable]
	public class Material12: Material
	{
		public Material12(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material12(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The fixed 350 is capped at 2.5 times the next layer's modulus. Example: with 100
            // below, min(350, 250) = 250.
            get { return Layer.IsLast ? 350 : Math.Min(350, Layer.NextLayer.Material.YoungModule * 2.5);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// Pavement is accepted here in addition to the four base zones.
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base || zone == LayerZone.Pavement) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material12(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Материалы, устойчивые к образованию колеи и пластическим деформациям: щебеночно-песчаные, гравийно-песчаные, пористые, которые укладываются по способу заклинки, пропитки, литые, обладающих следующим минимальным модулем упругости, МПа<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5,6; для нижней части рабочего слоя index_zone = 4.
	///</summary>
	[Serializable]
	public class Material15: Material
	{
		public Material15(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material15(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The fixed 500 is capped at three times the next layer's modulus. Example: with 150
            // below, min(500, 450) = 450; with 200 below, 500 stands.
            get { return Layer.IsLast ? 500 : Math.Min(500, Layer.NextLayer.Material.YoungModule * 3.0);} //Limited by the modulus of the next layer
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// This material has the widest zone set in the catalogue: six zones.
			if(zone == LayerZone.Ground || zone == LayerZone.EmbankmentCore || zone == LayerZone.GroundEnhacement || zone == LayerZone.Base || zone == LayerZone.Pavement || zone == LayerZone.ConcretePavementSupport) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material15(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Щебеночный по способу заклинки распределение щебня и материала россыпью по ширине укладки<br/>
	///Использовать для верхней части рабочего слоя index_zone = 7.
	///</summary>
	[Serializable]
	public class Material13: Material
	{
		public Material13(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material13(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 100; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material13(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Щебеночно-песчаная по способу заклинки распределение смеси по ширине укладки<br/>
	///Использовать для верхней части рабочего слоя index_zone = 7.
	///</summary>
	[Serializable]
	public class Material36: Material
	{
		public Material36(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material36(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 350; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material36(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Щебеночно-песчаная по способу пропитки распределение смеси по ширине укладки<br/>
	///Использовать для верхней части рабочего слоя index_zone = 7.
	///</summary>
	[Serializable]
	public class Material37: Material
	{
		public Material37(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material37(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 1000; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material37(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Щебеночно-песчаная по способу заклинки распределение смеси по ширине укладки<br/>
	///Использовать для верхней части рабочего слоя index_zone = 7.
	///</summary>
	[Serializable]
	public class Material38: Material
	{
		public Material38(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material38(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 3500; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material38(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Литой<br/>
	///Использовать для слоев естественного основания и ИДО index_zone = 3,4; для верхней и средней части рабочего слоя index_zone = 5,6; для нижней части рабочего слоя index_zone = 4.
	///</summary>
	[Serializable]
	public class Material39: Material
	{
		public Material39(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material39(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // This is the stiffest material listed here, and the value is not capped by the layer
            // below.
            get { return 8000; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			if(zone == LayerZone.Ground) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 30;
		}
		public override double MinThickness()
		{
			return 15;
		}
		public override Material CloneMe()
		{
			return new Material39(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Сборные бетонные покрытия прокладки связанные из цементобетонных плит на всю их толщину, средней прочности, в том числе сборные железобетонные и другие предварительно напряженные конструкции, из плит длиной от 3 до 6 м<br/>
	///Использовать только для ЦБП.
	///</summary>
	[Serializable]
	public class Material14: Material
	{
		public Material14(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material14(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 225; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// EmbankmentCore is the only zone accepted.
			if(zone == LayerZone.EmbankmentCore) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 100;
		}
		/// <summary>
		/// This is the thickest range in the catalogue: 30..100.
		/// </summary>
		public override double MinThickness()
		{
			return 30;
		}
		public override Material CloneMe()
		{
			return new Material14(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Геомембрана полиэтиленовая среднеплотная и аналогичные ей по функциональной значимости синтетические волокна.<br/>
	///Использовать для разделительной прослойки отдельно указанная между слоем естественного основания и ИДО index_zone = 17.
	///</summary>
	[Serializable]
	public class Material17: Material
	{
		public Material17(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material17(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            // The stiffness of 1 makes this layer almost without stiffness in the structure.
            get { return 1; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// Base is the only zone accepted.
			if(zone == LayerZone.Base) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 12;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			return 1;
		}
		public override double MaxThickness()
		{
			return 1;
		}
		/// <summary>
		/// The minimum of 0.1 is far thinner than the other layers, which start at 15 or more. Its
		/// thickness range is 0.1..1.
		/// </summary>
		public override double MinThickness()
		{
			return 0.1;
		}
		public override Material CloneMe()
		{
			return new Material17(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
	///<summary>
	///Подстилающий щебеночный по способу россыпи с уплотнением или холодного смешения<br/>
	///Использовать для подстилающего слоя конструкций ИДО index_zone = 19.
	///</summary>
	[Serializable]
	public class Material19: Material
	{
		public Material19(int id, string name, string shortname, bool hascbr, bool hasthickness, bool surfaceRought, bool bituminousMaterial, bool calculateAxis, int colorARGB, string doc, bool canHavePins)
			:base(id, name, shortname, hascbr, hasthickness, surfaceRought, bituminousMaterial, calculateAxis, colorARGB, doc, canHavePins) { }
		protected Material19(Material material)
			:base(material) { }
		
        public override double YoungModule
        {
            get { return 60; } //Constant value
        }
        public override double PoissonModule
        {
            get { return 0.35; } //Set custom mean value as well
        }

		public override bool ValidInZone(LayerZone zone)
		{
			// PavementBase is the only zone accepted.
			if(zone == LayerZone.PavementBase) return true;
			return false;
		}
		public override double MaxCBR()
		{
			return 25;
		}
		public override double MinCBR()
		{
			return 1;
		}
		public override double AlspahltPavementSafetyFactor(out Notification notification)
		{
			notification = null;
			// The factor falls as the vertical deformation at the top of the layer grows. Abs makes the sign
			// of the deformation irrelevant. A deformation equal to 0.0216 gives exactly 1, and
			// twice that gives 2^(-1/0.28), about 0.084. A zero deformation makes the power of
			// zero with a negative exponent infinite.
			return Math.Pow(Math.Abs(MaxVerticalDef(LayerSide.Top))/0.0216, -1/0.28);
		}
		public override double MaxThickness()
		{
			return 30;
		}
		/// <summary>
		/// The thickness range is 1..30.
		/// </summary>
		public override double MinThickness()
		{
			return 1;
		}
		public override Material CloneMe()
		{
			return new Material19(this);
		}
		public override double ThicknessReduction()
		{
			return 1;
		}
		public override bool ValidForTraffic(TrafficCategory category)
		{
			return true;
		}
		public override double LongTermFlexoTractionResistance()
		{
			return 0;
		}
	}
}
