/*
 * Builds an aggregate list of numbers from one to three numeric arguments. With (end) it counts
 * from 1, with (start, end) it steps by 1, and with (start, end, step) it uses the given step; end
 * is included when reached exactly. The list is written to the caller's context.Answer and an
 * empty Context is returned.
 */
namespace coach.CLKernel.utilities {
	using System;
	using System.Collections;
	using coach.CLKernel.lang;

	[Serializable()]
	public class CLRangeStep: CLLibOperator {
		public CLRangeStep() {}
		
		
		override public String GetString(LangContext lang) {
			return "rangeStep";
		}

		override public Context Call(Context context, String name, CLExpressionSeq argumentValues, 
									 Context argContext) {
			try {

				var args = argumentValues.Expressions;
				var rangeStepSeq = ArrayList.Synchronized(new ArrayList(10));

				// Integers are produced only when every supplied argument is an integer literal;
				// any other mix runs in doubles and yields float literals.
				if(args[0] is CLIntegerLiteral && (args.Count < 2 || args[1] is CLIntegerLiteral) && (args.Count < 3 || args[2] is CLIntegerLiteral)){ // Integers
					int start = 1;
					int end = 1;
					int step = 1;

					if(args.Count == 1){
						end = BigInteger.ToInt32(((CLIntegerLiteral) args[0]).Integer);
					}else{
						start = BigInteger.ToInt32(((CLIntegerLiteral) args[0]).Integer);
						end = BigInteger.ToInt32(((CLIntegerLiteral) args[1]).Integer);
						if(args.Count >= 3) step = BigInteger.ToInt32(((CLIntegerLiteral) args[2]).Integer);
					}

					// A non-positive step with start <= end would never pass end, so it is
					// rejected. If start > end the loop yields an empty list. For example, (1, 10,
					// 3) gives 1, 4, 7, 10.
					if(step <= 0 && start <= end) throw new KernelException("rangeStep needs a positive step to reach its end");
					for(int i = start; i <= end; i += step)
						rangeStepSeq.Add(new CLIntegerLiteral(i));
				}else{// Mixed (integers and floats)
					double start = 1;
					double end = 1;
					double step = 1;

					if(args.Count == 1){
						end = Convert.ToDouble(((CLNumberValue) args[0]).getValue());
					}else{
						start = Convert.ToDouble(((CLNumberValue) args[0]).getValue());
						end = Convert.ToDouble(((CLNumberValue) args[1]).getValue());
						if(args.Count >= 3) step = Convert.ToDouble(((CLNumberValue) args[2]).getValue());
					}

					if(step <= 0 && start <= end) throw new KernelException("rangeStep needs a positive step to reach its end");
					// Repeated addition accumulates rounding, so whether end itself is reached
					// depends on the step. (0, 1, 0.25) gives 0, 0.25, 0.5, 0.75 and 1 exactly.
					for(double i = start; i <= end; i += step)
						rangeStepSeq.Add(new CLFloatLiteral(i));
				}

				context.Answer = new CLAggregate(new CLExpressionSeq(rangeStepSeq));
			} catch(InvalidCastException) {
				// An argument that is not a number fails the CLNumberValue cast and is reported as
				// a kernel error.
				throw new KernelException("Arguments of rangeStep should be numbers");
			}
			return new Context("");
		}
		
	}
}
