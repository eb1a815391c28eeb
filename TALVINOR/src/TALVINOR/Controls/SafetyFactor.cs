/*
 * Draws a one-line result readout: either a plain message, or a fraction with a parameter name
 * above a horizontal rule, a reference name below it, and a bold comparison of the factor with 1
 * to its right. Assigning MessageResult is the only public way to feed it. The setter picks the
 * mode from the result's exact type, copies its values into private properties that rebuild the
 * comparison text and the column width, then invalidates so OnPaint redraws. The two error flags
 * override the output: design errors replace everything with a fixed resource message, and the
 * flags can turn the result colour red.
 */
namespace TALVINOR.Controls
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using ObdeRix.Base;

    public class SafetyFactor : Control
    {
        /// <summary>
        /// Horizontal padding between each end of the rule and the text column; the text starts at
        /// c_iHLineLeftSeparation plus this, 30 + 15 = 45.
        /// </summary>
        private const int c_iHLineTextMargin = 15;
        /// <summary>
        /// Vertical gap between the rule and the text above and below it.
        /// </summary>
        private const int c_iVLineTextMargin = 3;
        /// <summary>
        /// Gap between the right end of the rule and the comparison text.
        /// </summary>
        private const int c_iHLineResultSeparation = 2;
        /// <summary>
        /// X position where the rule begins.
        /// </summary>
        private const int c_iHLineLeftSeparation = 30;

        private IContainer components;
        private string m_sSimpleMessage;
        private MessageResult m_messageResult;
        private Pen m_penForeColor;
        private Font m_fontBold;
        /// <summary>
        /// These initial values show a sample fraction until a MessageResult arrives; the
        /// comparison text is rebuilt only when SafetyFactorResult receives a value different from
        /// the stored one.
        /// </summary>
        private double m_dblSafetyFactor = 0.0000001;
        private string m_sSafetyParameter = "Numerador";
        private string m_sSafetyReference = "Denominador";
        private string m_sComparationResult = " = 0.23 < 1";
        /// <summary>
        /// Larger of the parameter and reference text widths in pixels, kept by
        /// MeasureMaxTextWidth; it sets both the text column width and the rule length.
        /// </summary>
        private int m_iMaxTextWidth = 10;
        /// <summary>
        /// Base colour used when no error rule applies; ColorResult substitutes red otherwise.
        /// </summary>
        private Color m_colorResult;
        /// <summary>
        /// Both error flags start true, so until a caller clears them the design error message is
        /// drawn.
        /// </summary>
        private bool m_bDesignErrorsDetected = true;
        private bool m_bCalcErrorsDetected = true;
        /// <summary>
        /// True when the current result is a safety factor rather than a plain message; it chooses
        /// both the paint layout and the colour rule.
        /// </summary>
        private bool m_bSafetyFactorCalc;

        public SafetyFactor()
        {
            // Double buffering avoids flicker when the text and rule are redrawn.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            InitializeComponent();
            ForeColor = Color.DarkGreen;
            m_penForeColor = new Pen(ForeColor);
            // Stores the base colour through the private setter; the getter still returns red
            // while an error rule applies.
            ColorResult = ForeColor;
            m_fontBold = new Font(Font, FontStyle.Bold);
            // Sizes the column for the placeholder texts so the first paint has a usable width.
            MeasureMaxTextWidth();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }

        #region Properties

        public MessageResult MessageResult
        {
            get
            {
                return m_messageResult;
            }
            set
            {
                // A null result is ignored and the previous one stays displayed.
                if (value != null)
                {
                    m_messageResult = value;
                    // Compares exact types, so any type other than MessageResultSimple is cast to
                    // MessageResultSafetyFactor below.
                    m_bSafetyFactorCalc = (m_messageResult.GetType() != typeof(MessageResultSimple));
                    if (m_bSafetyFactorCalc)
                    {
                        // Setting the factor rebuilds the comparison text; the width is measured
                        // only after both names are copied, since it depends on both.
                        SafetyFactorResult = ((MessageResultSafetyFactor) m_messageResult).SafetyFactor;
                        SafetyReference = ((MessageResultSafetyFactor) m_messageResult).SafetyReference;
                        SafetyParameter = ((MessageResultSafetyFactor) m_messageResult).SafetyParameter;
                        MeasureMaxTextWidth();
                    }
                    else
                    {
                        // The message path leaves the factor fields untouched and does not
                        // remeasure.
                        SimpleMessage = ((MessageResultSimple) m_messageResult).Message;
                    }
                    Invalidate();
                }
            }
        }

        public Boolean DesignErrorsDetected
        {
            get
            {
                return m_bDesignErrorsDetected;
            }
            // The setter does not invalidate, so a change shows on the next repaint.
            set
            {
                m_bDesignErrorsDetected = value;
            }
        }

        /// <summary>
        /// Only affects the colour of the simple message; the safety factor colour rule ignores it.
        /// </summary>
        public Boolean CalcErrorsDetected
        {
            get
            {
                return m_bCalcErrorsDetected;
            }
            set
            {
                m_bCalcErrorsDetected = value;
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// Red whenever design errors are flagged; otherwise, in safety mode red when the factor is
        /// below 1, and in message mode red when calculation errors are flagged, else the stored
        /// colour. For example, with no design errors a factor of 0.8 is red, while 1.2 uses
        /// m_colorResult.
        /// </summary>
        private Color ColorResult
        {
            get
            {
                if (m_bSafetyFactorCalc)
                {
                    if (DesignErrorsDetected || SafetyFactorResult < 1.0)
                    {
                        return Color.Red;
                    }
                    else
                    {
                        return m_colorResult;
                    }
                }
                else
                {
                    if (DesignErrorsDetected || CalcErrorsDetected)
                    {
                        return Color.Red;
                    }
                    else
                    {
                        return m_colorResult;
                    }
                }
            }
            // Stores only the base colour; the getter's error rules take precedence.
            set
            {
                m_colorResult = value;
            }
        }

        private string ComparationResult
        {
            get
            {
                return m_sComparationResult;
            }
        }

        private double SafetyFactorResult
        {
            get
            {
                return m_dblSafetyFactor;
            }
            set
            {
                // Equal values skip the rebuild, so the text always matches the last distinct
                // value set.
                if (!m_dblSafetyFactor.Equals(value))
                {
                    m_dblSafetyFactor = value;

                    if (m_dblSafetyFactor < 1.0)
                    {
                        // The "0.##" format keeps up to two decimals: 0.234 gives " = 0.23 < 1"
                        // and 1.5 gives " = 1.5 > 1".
                        m_sComparationResult = " = " + m_dblSafetyFactor.ToString("0.##") + " < 1";
                    }
                    else
                    {
                        if (m_dblSafetyFactor > 1.0)
                        {
                            m_sComparationResult = " = " + m_dblSafetyFactor.ToString("0.##") + " > 1";
                        }
                        else
                        {
                            // Reached only when the value is exactly 1.0.
                            m_sComparationResult = " = " + m_dblSafetyFactor.ToString("0.##") + " = 1";
                        }
                    }
                }
            }
        }

        private string SafetyReference
        {
            get
            {
                return m_sSafetyReference;
            }
            set
            {
                // A null name is ignored, leaving the previous text in place; the other two string
                // setters follow the same rule.
                if ((value != null)
                    && (m_sSafetyReference != value))
                {
                    m_sSafetyReference = value;
                }
            }
        }

        private string SafetyParameter
        {
            get
            {
                return m_sSafetyParameter;
            }
            set
            {
                if ((value != null)
                    && (m_sSafetyParameter != value))
                {
                    m_sSafetyParameter = value;
                }
            }
        }

        private string SimpleMessage
        {
            get
            {
                return m_sSimpleMessage;
            }
            set
            {
                if ((value != null)
                    && (m_sSimpleMessage != value))
                {
                    m_sSimpleMessage = value;
                }
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Takes the larger rendered width of the two names in the control's regular font, the same
        /// font OnPaint draws them with; for example, widths 80 and 120 give 120.
        /// </summary>
        private void MeasureMaxTextWidth()
        {
            int iReferenceWidth, iParameterWidth;

            Size sizeDenomText;
            sizeDenomText = TextRenderer.MeasureText(SafetyReference, Font);
            iReferenceWidth = sizeDenomText.Width;

            Size sizeNumText;
            sizeNumText = TextRenderer.MeasureText(SafetyParameter, Font);
            iParameterWidth = sizeNumText.Width;

            if (iParameterWidth > iReferenceWidth)
            {
                m_iMaxTextWidth = iParameterWidth;
            }
            else
            {
                m_iMaxTextWidth = iReferenceWidth;
            }
        }

        #endregion

        #region Evnets (Override)

        /// <summary>
        /// Chooses one of three layouts in priority order: design error message, fraction, or
        /// simple message. Each text is vertically centred on Height / 2.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            if (DesignErrorsDetected)
            {

                Size sizeText;
                sizeText = TextRenderer.MeasureText(TALVINOR.Properties.Resources.MsgDesignErrorsDetected, Font);
                // The rectangle is exactly the measured text size at x 0; the -1 lifts it one
                // pixel above the centred position.
                Rectangle rectText = new Rectangle(0, Height / 2 - sizeText.Height / 2-1, sizeText.Width, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, TALVINOR.Properties.Resources.MsgDesignErrorsDetected, Font, rectText, ColorResult);
            }
            else
             if (m_bSafetyFactorCalc)
            {
                //Linea Horizontal
                e.Graphics.DrawLine(m_penForeColor, c_iHLineLeftSeparation, Height / 2, 2 * c_iHLineTextMargin + c_iHLineLeftSeparation + m_iMaxTextWidth, Height / 2);

                //Texto linea superior
                Size sizeText;
                sizeText = TextRenderer.MeasureText(SafetyParameter, Font);
                // The rule runs from x 30 to 60 + m_iMaxTextWidth, and both names sit in a column
                // starting at 45 that is m_iMaxTextWidth wide, so 15 px of rule shows on each
                // side. The numerator's bottom edge is c_iVLineTextMargin above the rule.
                Rectangle rectText = new Rectangle(45, Height / 2 - sizeText.Height - c_iVLineTextMargin, m_iMaxTextWidth, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, SafetyParameter, Font, rectText, ForeColor,
                                      TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                //Texto linea inferior
                sizeText = TextRenderer.MeasureText(SafetyReference, Font);
                // The denominator starts c_iVLineTextMargin below the rule.
                rectText = new Rectangle(45, Height / 2 + c_iVLineTextMargin, m_iMaxTextWidth, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, SafetyReference, Font, rectText, ForeColor,
                                      TextFormatFlags.EndEllipsis | TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                //Texto resultado
                sizeText = TextRenderer.MeasureText(ComparationResult, m_fontBold);
                // The comparison starts 2 px past the rule's end, at 62 + m_iMaxTextWidth. It is
                // drawn bold in ColorResult, while the names keep ForeColor.
                rectText = new Rectangle(2 * c_iHLineTextMargin + c_iHLineLeftSeparation + m_iMaxTextWidth + c_iHLineResultSeparation,
                                         Height / 2 - sizeText.Height / 2 - 1, sizeText.Width, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, ComparationResult, m_fontBold, rectText, ColorResult,
                                      TextFormatFlags.EndEllipsis | TextFormatFlags.VerticalCenter);
            }
            else
            {
                Size sizeText;
                sizeText = TextRenderer.MeasureText(SimpleMessage, Font);
                Rectangle rectText = new Rectangle(0, Height / 2 - sizeText.Height / 2-1, sizeText.Width, sizeText.Height);
                TextRenderer.DrawText(e.Graphics, SimpleMessage, Font, rectText, ColorResult);
            }
            // Base OnPaint raises the Paint event, so while design errors are flagged, Paint
            // subscribers are not called.
            if (!DesignErrorsDetected)
            {
                base.OnPaint(e);
            }
        }

        #endregion
    }
}
