using PelroLin;
using System;
using System.Text;

namespace coach.CLKernel
{
    ///
    /// <summary> * Executes a body of statements when a boolean condition holds over time * I.e
    /// every instant when the condition turns for being true (see coach language spec) </summary>
    [Serializable]
    public class CLTrigger : CLStatement
    {
        //The boolean condition evaluated each timestep
        private CLExpression m_triggerCondition;
        //The body of statements that will be executed if the condition holds
        private CLStatement m_body;

        public virtual CLExpression TriggerCondition
        {
            get
            {
                return m_triggerCondition;
            }

            set
            {
                this.m_triggerCondition = value;
            }

        }

        public virtual CLStatement Body
        {
            get
            {
                return m_body;
            }

            set
            {
                this.m_body = value;
            }

        }

        public CLTrigger()
        {

        }
        public CLTrigger(CLExpression condition, CLStatement body)
        {
            this.m_triggerCondition = condition;
            this.m_body = body;
        }
        //perform the statement in the given context
        protected internal override Context Execute(Context context)
        {
            //cast the value of the expression as a boolean. If the cast fails, an
            //error message is printed
            bool res = false;
            // A non-boolean condition raises InvalidCastException on the cast. It is reported on
            // the console, res stays false, and the body is skipped.
            try
            {
                res = ((CLBooleanLiteral)m_triggerCondition.Evaluate(context)).Bool;
                if (res && m_body != null)
                {
                    m_body.execute(context);
                }
            }
            catch (System.InvalidCastException)
            {
                Console.Out.WriteLine("Trigger condition does not evaluate to a boolean");
            }
            // This runs after the try block, so it happens on every step. When the cast failed,
            // res is false here.
            new Trigger(context, m_triggerCondition, m_body, res);
            return context;
        }
        //type check the condition and the body
        public override CLType TypeEvaluate(Context context)
        {
            if (m_triggerCondition != null)
                m_triggerCondition.TypeEvaluate(context);
            if (m_body != null)
                m_body.TypeEvaluate(context);
            // A trigger statement has no type, so null is returned after its parts are checked.
            return null;
        }
        public override string GetString(LangContext lang)
        {
            if (m_body != null)
            {
                return lang.Get("ON") + " " + m_triggerCondition.GetString(lang) + " " + lang.Get("DO") + "\n" + LangContext.Indent(m_body.GetString(lang)) + "\n" + lang.Get("ENDDO");
            }
            else
            {
                // Without a body, the block prints as ON, condition, DO and ENDDO with nothing in
                // between.
                return lang.Get("ON") + " " + m_triggerCondition.GetString(lang) + " " + lang.Get("DO") + "\n" + lang.Get("ENDDO");
            }
        }
        //register the trigger as a monitor class of the file and start that monitor
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            // Only Java generation is handled; any other generate set yields null.
            if (set is JavaGenerateSet)
            {
                EPLCode body = new EPLCode();
                if (m_body != null)
                {
                    // With no body, an empty EPLCode is passed to addTrigger.
                    body = m_body.GenerateEPL(set, file, cls, code);
                }
                if (m_triggerCondition != null)
                {
                    ((JavaFile)file).addTrigger(new CLReturn(m_triggerCondition).GenerateEPL(set, file, cls, code), body);
                }
                EPLCode mainCode = new EPLCode();
                // This is read after addTrigger, so the number is taken once this trigger has been
                // registered.
                mainCode.AddLine("_monitor_" + ((JavaFile)file).NumberMonitorClasses + ".start();");
                mainCode.AddLine("_lang.yield();");
                return mainCode;
            }

            return null;

        }
    }
}
