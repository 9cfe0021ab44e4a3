namespace coach.CLKernel
{

using System;
using System.Collections;
using TUVienna.CS_CUP.Runtime;

// user code preamble
using coach.CLKernel.lang;

/// <summary>CUP User Actions</summary>
/// <remarks>
/// Generated file, do not edit manually
/// Project : CLKernel
/// </remarks>
public partial class CUP_parser_actions
{
    /// <summary>CUP semantic actions</summary>
    /// <param name="CUP_parser_act_num">Semantic Action Number</param>
    /// <param name="CUP_parser_parser">A reference to the parser object.</param>
    /// <param name="xstack1">Parse stack.</param>
    /// <param name="CUP_parser_top">Parse stack top index.</param>
    /// <returns>CUP.runtime.symbol</returns>
    public Symbol CUP_parser_do_action(int CUP_parser_act_num, lr_parser CUP_parser_parser, Stack xstack1, int CUP_parser_top)
    {
        mStack stack = new mStack(xstack1);
        
        switch (CUP_parser_act_num)
        {
            case 196:
                        {
                          CLIndex RESULT = null;
        int intleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int intright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        string @int = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIndex(@int); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(60, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 195:
                        {
                          CLIndex RESULT = null;
        int intlitleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int intlitright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLIntegerLiteral intlit = (CLIntegerLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIndex(intlit); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(60, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 194:
                        {
                          CLIndexSeq RESULT = null;
        int ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLIndex t = (CLIndex)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIndexSeq(t); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(59, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 193:
                        {
                          CLIndexSeq RESULT = null;
        int index_seqft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int index_seqright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLIndexSeq index_seq = (CLIndexSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int delimft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int delimright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String delim = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int indexleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int indexright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLIndex index = (CLIndex)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIndexSeq(index_seq, index); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(59, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 192:
                        {
                          CLSignature RESULT = null;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSignature(type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(57, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 191:
                        {
                          CLSignature RESULT = null;
        int type_in_listsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int type_in_listsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeSeq type_in_lists = (CLTypeSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSignature(type_in_lists, type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(57, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 190:
                        {
                          CLSignature RESULT = null;
        int type_inleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int type_inright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLType type_in = (CLType)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSignature(type_in, type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(57, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 189:
                        {
                          CLSignatureSeq RESULT = null;
        int var_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int var_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLSignature var_list = (CLSignature)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSignatureSeq(var_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(58, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 188:
                        {
                          CLSignatureSeq RESULT = null;
        int var_list_inleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int var_list_inright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLSignatureSeq var_list_in = (CLSignatureSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int commaleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int commaright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String comma = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int var_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int var_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLSignature var_list = (CLSignature)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSignatureSeq(var_list_in, var_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(58, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 187:
                        {
                          CLType RESULT = null;
        int typft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int typright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String typ = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLTypeOf(typ); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(56, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 186:
                        {
                          CLType RESULT = null;
        int seqft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int seqright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLSignatureSeq seq = (CLSignatureSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT=seq; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(56, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 185:
                        {
                          CLType RESULT = null;
        int tleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int tright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLSignature t = (CLSignature)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT=t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(56, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 184:
                        {
                          CLType RESULT = null;
        int t1left = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int t1right = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        String t1 = (String)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int t2left = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int t2right = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLIndexSeq t2 = (CLIndexSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLType(t1, t2); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(56, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 183:
                        {
                          CLType RESULT = null;
        int t1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int t1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String t1 = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLType(t1); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(56, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 182:
                        {
                          CLTypeSeq RESULT = null;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLTypeSeq(type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(55, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 181:
                        {
                          CLTypeSeq RESULT = null;
        int type_list_inleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int type_list_inright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeSeq type_list_in = (CLTypeSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int commaleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int commaright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String comma = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLTypeSeq(type_list_in, type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(55, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 180:
                        {
                          CLCall RESULT = null;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("not"), new CLNot(), 
										   new CLExpressionSeq(expr)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 179:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("or"), new CLOr(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 178:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("and"), new CLAnd(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 177:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("notequal"), new CLNotEqual(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 176:
                        {
                          CLCall RESULT = null;
        int Expression_c1left = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int Expression_c1right = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression Expression_c1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int Expression_c2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int Expression_c2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression Expression_c2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("smallereq"), new CLSmallerEq(), 
										   new CLExpressionSeq(Expression_c1,Expression_c2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 175:
                        {
                          CLCall RESULT = null;
        int Expression_c1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int Expression_c1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression Expression_c1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int Expression_c2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int Expression_c2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression Expression_c2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("smaller"), new CLSmaller(), 
										   new CLExpressionSeq(Expression_c1,Expression_c2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 174:
                        {
                          CLCall RESULT = null;
        int Expression_c1left = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int Expression_c1right = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression Expression_c1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int Expression_c2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int Expression_c2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression Expression_c2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("largereq"), new CLLargerEq(), 
										   new CLExpressionSeq(Expression_c1,Expression_c2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 173:
                        {
                          CLCall RESULT = null;
        int Expression_c1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int Expression_c1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression Expression_c1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int Expression_c2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int Expression_c2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression Expression_c2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("larger"), new CLLarger(), 
										   new CLExpressionSeq(Expression_c1,Expression_c2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 172:
                        {
                          CLCall RESULT = null;
        int Expression_c1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int Expression_c1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression Expression_c1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int Expression_c2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int Expression_c2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression Expression_c2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("equals"), new CLEquals(), 
										   new CLExpressionSeq(Expression_c1,Expression_c2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 171:
                        {
                          CLCall RESULT = null;
        int qexprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int qexprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression qexpr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("subtract"), new CLSubtract(), 
										   new CLExpressionSeq(new CLIntegerLiteral(0L), 
															   qexpr)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 170:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("power"), new CLPower(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 169:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("mod"), new CLMod(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 168:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("divide"), new CLDivide(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 167:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("mult"), new CLMult(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 166:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("subtract"), new CLSubtract(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 165:
                        {
                          CLCall RESULT = null;
        int expr1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int expr1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr1 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFixedCall(new CLIdentifier("add"), new CLAdd(), 
										   new CLExpressionSeq(expr1,expr2)); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(61, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 164:
                        {
                          CLFloatLiteral RESULT = null;
        int ftleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int ftright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String ft = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFloatLiteral(ft); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(53, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 163:
                        {
                          CLIntegerLiteral RESULT = null;
        int intleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int intright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String @int = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIntegerLiteral(@int); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(52, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 162:
                        {
                          CLStringLiteral RESULT = null;
        int ftleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int ftright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String ft = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLStringLiteral(ft); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(51, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 161:
                        {
                          CLBooleanLiteral RESULT = null;
		 RESULT = new CLBooleanLiteral(false); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(54, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 160:
                        {
                          CLBooleanLiteral RESULT = null;
		 RESULT = new CLBooleanLiteral(true); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(54, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 159:
                        {
                          CLNumberValue RESULT = null;
        int f1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int f1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLFloatLiteral f1 = (CLFloatLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = f1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(50, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 158:
                        {
                          CLNumberValue RESULT = null;
        int i1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int i1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLIntegerLiteral i1 = (CLIntegerLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = i1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(50, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 157:
                        {
                          CLValue RESULT = null;
        int l1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int l1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLBooleanLiteral l1 = (CLBooleanLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = l1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(49, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 156:
                        {
                          CLValue RESULT = null;
        int l1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int l1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStringLiteral l1 = (CLStringLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = l1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(49, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 155:
                        {
                          CLValue RESULT = null;
        int l1left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int l1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLNumberValue l1 = (CLNumberValue)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = l1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(49, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 154:
                        {
                          CLQualifiedIdent RESULT = null;
        int real_partleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int real_partright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String real_part = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int imag_partleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int imag_partright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStringLiteral imag_part = (CLStringLiteral)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
         		RESULT=new CLQualifiedIdent(real_part,imag_part); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(48, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 153:
                        {
                          CLArgument RESULT = null;
        int identleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int identright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String ident = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLArgument(ident); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(47, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 152:
                        {
                          CLArgument RESULT = null;
        int argleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int argright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment arg = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLArgument(arg); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(47, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 151:
                        {
                          CLArguments RESULT = null;
        int fc_touleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fc_touright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLArgument fc_to = (CLArgument)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLArguments(fc_to); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(46, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 150:
                        {
                          CLArguments RESULT = null;
        int fc_from1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int fc_from1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLArguments fc_from1 = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int COMMAleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int COMMAright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String COMMA = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int fc_from2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fc_from2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLArgument fc_from2 = (CLArgument)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLArguments(fc_from1, fc_from2); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(46, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 149:
                        {
                          CLAttribute RESULT = null;
        int fcleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int fcright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignment fc = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr4left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr4right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr4 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAttribute(fc,expr4); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(45, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 148:
                        {
                          CLAttribute RESULT = null;
        int identleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int identright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String ident = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expr3left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expr3right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr3 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAttribute(ident,expr3); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(45, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 147:
                        {
                          CLAttributeSeq RESULT = null;
        int sleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int sright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAttribute s = (CLAttribute)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAttributeSeq(s); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(44, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 146:
                        {
                          CLAttributeSeq RESULT = null;
        int slistleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int slistright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLAttributeSeq slist = (CLAttributeSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int commaleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int commaright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String comma = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int sleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int sright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAttribute s = (CLAttribute)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAttributeSeq(slist,s); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(44, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 145:
                        {
                          CLCriticalSection RESULT = null;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLCriticalSection(statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(41, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 144:
                        {
                          CLTrigger RESULT = null;
        int q_answerleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int q_answerright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression q_answer = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLTrigger(q_answer, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(40, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 143:
                        {
                          CLTrigger RESULT = null;
        int q_answerleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int q_answerright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression q_answer = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLTrigger(q_answer, statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(40, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 142:
                        {
                          CLObject RESULT = null;
        int oleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int oright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String o = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLObject(o, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(43, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 141:
                        {
                          CLObject RESULT = null;
        int oleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int oright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        String o = (String)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLAttributeSeq attrs = (CLAttributeSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLObject(o, attrs); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(43, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 140:
                        {
                          CLTypeDefinition RESULT = null;
        int defleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int defright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        String def = (String)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int typeassigns_linesleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int typeassigns_linesright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq typeassigns_lines = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLTypeDefinition(def, typeassigns_lines); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(42, 
                         ((Symbol)stack.elementAt(CUP_parser_top-6)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 139:
                        {
                          CLTypeDefinition RESULT = null;
        int typeassigns_linesleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int typeassigns_linesright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq typeassigns_lines = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLTypeDefinition(typeassigns_lines); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(42, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 138:
                        {
                          CLFunctionDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-8)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-8)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-8)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunctionDeclaration(attrs, null, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(68, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 137:
                        {
                          CLFunctionDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunctionDeclaration(attrs, null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(68, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 136:
                        {
                          CLFunctionDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunctionDeclaration(attrs, null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(68, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 135:
                        {
                          CLFunctionDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-9)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-9)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-9)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunctionDeclaration(attrs, parameters, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(68, 
                         ((Symbol)stack.elementAt(CUP_parser_top-10)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 134:
                        {
                          CLFunctionDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunctionDeclaration(attrs, parameters, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(68, 
                         ((Symbol)stack.elementAt(CUP_parser_top-6)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 133:
                        {
                          CLFunctionSeq RESULT = null;
        int fdefleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fdefright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLFunction fdef = (CLFunction)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFunctionSeq(fdef); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(39, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 132:
                        {
                          CLFunctionSeq RESULT = null;
        int function_listleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int function_listright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLFunctionSeq function_list = (CLFunctionSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int sepleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int sepright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String sep = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int fdefleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fdefright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLFunction fdef = (CLFunction)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLFunctionSeq(function_list, fdef); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(39, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 131:
                        {
                          CLFunction RESULT = null;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunction(null,args,body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(38, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 130:
                        {
                          CLFunction RESULT = null;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunction(null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(38, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 129:
                        {
                          CLFunction RESULT = null;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunction(parameters, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(38, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 128:
                        {
                          CLFunction RESULT = null;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLFunction(parameters, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(38, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 127:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, args, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 126:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 125:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 124:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-8)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-8)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-8)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-6)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-6)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-6)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedureDeclaration(attrs, parameters, args, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 123:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedureDeclaration(attrs, parameters, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 122:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-8)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-8)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-8)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 121:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 120:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 119:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-9)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-9)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-9)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, parameters, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-10)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 118:
                        {
                          CLProcedureDeclaration RESULT = null;
        int attrsleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int attrsright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        String attrs = (String)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureDeclaration(attrs, parameters, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(67, 
                         ((Symbol)stack.elementAt(CUP_parser_top-6)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 117:
                        {
                          CLProcedureSeq RESULT = null;
        int pdefleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int pdefright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLProcedure pdef = (CLProcedure)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLProcedureSeq(pdef); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(37, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 116:
                        {
                          CLProcedureSeq RESULT = null;
        int procedure_listleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int procedure_listright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLProcedureSeq procedure_list = (CLProcedureSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int sepleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int sepright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String sep = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int pdefleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int pdefright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLProcedure pdef = (CLProcedure)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLProcedureSeq(procedure_list, pdef); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(37, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 115:
                        {
                          CLProcedure RESULT = null;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedure(null, args, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-7)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 114:
                        {
                          CLProcedure RESULT = null;
        RESULT = new CLProcedure(null,null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 113:
                        {
                          CLProcedure RESULT = null;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-6)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-6)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-6)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedure(parameters, args, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 112:
                        {
                          CLProcedure RESULT = null;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLArguments args = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedure(args,null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 111:
                        {
                          CLProcedure RESULT = null;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedure(null, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 110:
                        {
                          CLProcedure RESULT = null;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedure(null, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 109:
                        {
                          CLProcedure RESULT = null;
        int parametersleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int parametersright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLArguments parameters = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq args = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedure(parameters, args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 108:
                        {
                          CLProcedure RESULT = null;
        int argsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int argsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLArguments args = (CLArguments)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedure(args, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(36, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 107:
                        {
                          CLDefinition RESULT = null;
        int definec_tleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int definec_tright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeDefinition definec_t = (CLTypeDefinition)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = definec_t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(35, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                          return CUP_parser_result;
            }

            case 106:
                        {
                          CLDefinition RESULT = null;
        int definel_tleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int definel_tright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLFunctionSeq definel_t = (CLFunctionSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		RESULT = definel_t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(35, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                          return CUP_parser_result;
            }

            case 105:
                        {
                          CLDefinition RESULT = null;
        int definer_tleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int definer_tright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLProcedureSeq definer_t = (CLProcedureSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		RESULT = definer_t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(35, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                          return CUP_parser_result;
            }

            case 104:
                        {
                          CLDefinition RESULT = null;
        int definef_tleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int definef_tright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLFunction definef_t = (CLFunction)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = definef_t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(35, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                          return CUP_parser_result;
            }

            case 103:
                        {
                          CLDefinition RESULT = null;
        int definec_tleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int definec_tright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLProcedure definec_t = (CLProcedure)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = definec_t; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(35, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                          return CUP_parser_result;
            }

            case 102:
                        {
                          CLProcedureCall RESULT = null;
        int f_inleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int f_inright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String f_in = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLProcedureCall(new CLIdentifier(f_in), null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(62, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 101:
                        {
                          CLProcedureCall RESULT = null;
        int inleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int inright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLObjectReference @in = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLProcedureCall(@in, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(62, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 100:
                        {
                          CLProcedureCall RESULT = null;
        int f_inleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int f_inright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLObjectReference f_in = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int aleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int aright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpressionSeq a = (CLExpressionSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLProcedureCall(f_in, a); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(62, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 99:
                        {
                          CLCall RESULT = null;
        int inleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int inright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLObjectReference @in = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLCall(@in, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(34, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 98:
                        {
                          CLCall RESULT = null;
        int f_inleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int f_inright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLObjectReference f_in = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int aleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int aright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpressionSeq a = (CLExpressionSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLCall(f_in, a); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(34, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 97:
                        {
                          CLElementSelection RESULT = null;
        int cleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int cright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLObjectReference c = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int il1left = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int il1right = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpressionSeq il1 = (CLExpressionSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLElementSelection(c, il1); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(33, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 96:
                        {
                          CLAttributeSelection RESULT = null;
        int objleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int objright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLObjectReference obj = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int attrleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int attrright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String attr = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAttributeSelection(obj,attr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(32, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 95:
                        {
                          CLSelection RESULT = null;
        int iselectionleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int iselectionright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLElementSelection iselection = (CLElementSelection)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = iselection; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(31, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 94:
                        {
                          CLSelection RESULT = null;
        int aselectionleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int aselectionright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAttributeSelection aselection = (CLAttributeSelection)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = aselection; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(31, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 93:
                        {
                          CLObjectReference RESULT = null;
        int selectionleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int selectionright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLSelection selection = (CLSelection)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = selection; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(30, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 92:
                        {
                          CLObjectReference RESULT = null;
        int callleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int callright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLCall call = (CLCall)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = call; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(30, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 91:
                        {
                          CLObjectReference RESULT = null;
        int qualifiedIdentifierleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int qualifiedIdentifierright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLQualifiedIdent qualifiedIdentifier = (CLQualifiedIdent)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = qualifiedIdentifier; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(30, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 90:
                        {
                          CLObjectReference RESULT = null;
        int nameleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int nameright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String name = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLIdentifier(name); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(30, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 89:
                        {
                          CLExpressionSeq RESULT = null;
        int ileft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int iright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression i = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLExpressionSeq(i); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(29, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 88:
                        {
                          CLExpressionSeq RESULT = null;
        int eseqleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int eseqright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpressionSeq eseq = (CLExpressionSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int commaleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int commaright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        String comma = (String)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int eleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int eright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression e = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLExpressionSeq(eseq, e); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(29, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 87:
                        {
                          CLCast RESULT = null;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int new_typeleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int new_typeright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType new_type = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLCast(expr, new_type); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(28, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 86:
                        {
                          CLAggregate RESULT = null;
		 RESULT = new CLAggregate(null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(27, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 85:
                        {
                          CLAggregate RESULT = null;
        int eseqleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int eseqright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpressionSeq eseq = (CLExpressionSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLAggregate(eseq); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(27, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 84:
                        {
                          CLExpression RESULT = null;
		 RESULT = new CLComplexI(); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 83:
                        {
                          CLExpression RESULT = null;
		 RESULT = new CLNull(); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 82:
                        {
                          CLExpression RESULT = null;
		 RESULT = new CLAnswer(); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 81:
                        {
                          CLExpression RESULT = null;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		RESULT = expr; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 80:
                        {
                          CLExpression RESULT = null;
        int calllleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int calllright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLCall callll = (CLCall)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = callll; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 79:
                        {
                          CLExpression RESULT = null;
        int casteleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int castright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLCast cast = (CLCast)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = cast; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 78:
                        {
                          CLExpression RESULT = null;
        int aggregtooleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int aggregtooright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAggregate aggregtoo = (CLAggregate)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = aggregtoo; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 77:
                        {
                          CLExpression RESULT = null;
        int definecleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int definecright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLDefinition definec = (CLDefinition)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = definec; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 76:
                        {
                          CLExpression RESULT = null;
        int objleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int objright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLObject obj = (CLObject)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = obj; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 75:
                        {
                          CLExpression RESULT = null;
        int nameleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int nameright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLObjectReference name = (CLObjectReference)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = name; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 74:
                        {
                          CLExpression RESULT = null;
        int constantleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int constantright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLValue constant = (CLValue)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = constant; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(26, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 73:
                        {
                          CLRedoLoop RESULT = null;
        int q_answerleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int q_answerright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpression q_answer = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLRedoLoop(q_answer, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(25, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 72:
                        {
                          CLRedoLoop RESULT = null;
        int q_answerleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int q_answerright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression q_answer = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLRedoLoop(q_answer, statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(25, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 71:
                        {
                          CLRepeatLoop RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLRepeatLoop(null, cond); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(24, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 70:
                        {
                          CLRepeatLoop RESULT = null;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLRepeatLoop(statements, cond); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(24, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 69:
                        {
                          CLRepeatLoop RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLRepeatLoop(null, cond); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(24, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 68:
                        {
                          CLRepeatLoop RESULT = null;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLRepeatLoop(statements, cond); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(24, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 67:
                        {
                          CLForIWhileLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-8)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-8)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-8)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-6)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-6)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-6)).value;
        int endleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int endright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        CLExpression end = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLForIWhileLoop(var, start, end, cond, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(23, 
                         ((Symbol)stack.elementAt(CUP_parser_top-9)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 66:
                        {
                          CLForIWhileLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-9)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-9)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-9)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int endleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int endright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        CLExpression end = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLForIWhileLoop(var, start, end, cond, statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(23, 
                         ((Symbol)stack.elementAt(CUP_parser_top-10)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 65:
                        {
                          CLForILoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-6)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-6)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-6)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int endleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int endright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression end = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLForILoop(var, start, end, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(22, 
                         ((Symbol)stack.elementAt(CUP_parser_top-7)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 64:
                        {
                          CLForILoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int endleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int endright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression end = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLForILoop(var, start, end, statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(22, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 63:
                        {
                          CLForWhileLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-6)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-6)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-6)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLForWhileLoop(var, start, cond, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(21, 
                         ((Symbol)stack.elementAt(CUP_parser_top-7)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 62:
                        {
                          CLForWhileLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int startleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int startright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        CLExpression start = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement statements = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLForWhileLoop(var, start, cond, statements); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(21, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 61:
                        {
                          CLForLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int listleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int listright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression list = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLForLoop(var, list, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(20, 
                         ((Symbol)stack.elementAt(CUP_parser_top-5)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 60:
                        {
                          CLForLoop RESULT = null;
        int varleft = ((Symbol)stack.elementAt(CUP_parser_top-5)).left;
        int varright = ((Symbol)stack.elementAt(CUP_parser_top-5)).right;
        String var = (String)((Symbol)stack.elementAt(CUP_parser_top-5)).value;
        int listleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int listright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression list = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLForLoop(var, list, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(20, 
                         ((Symbol)stack.elementAt(CUP_parser_top-6)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 59:
                        {
                          CLWhileLoop RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
		 RESULT = new CLWhileLoop(cond, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(19, 
                         ((Symbol)stack.elementAt(CUP_parser_top-3)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 58:
                        {
                          CLWhileLoop RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int bodyleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int bodyright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement body = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLWhileLoop(cond, body); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(19, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 57:
                        {
                          CLLoop RESULT = null;
        int redo_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int redo_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLRedoLoop redo_loop = (CLRedoLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = redo_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 56:
                        {
                          CLLoop RESULT = null;
        int repeat_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int repeat_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLRepeatLoop repeat_loop = (CLRepeatLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = repeat_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 55:
                        {
                          CLLoop RESULT = null;
        int forI_while_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int forI_while_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLForIWhileLoop forI_while_loop = (CLForIWhileLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = forI_while_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 54:
                        {
                          CLLoop RESULT = null;
        int forI_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int forI_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLForILoop forI_loop = (CLForILoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = forI_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 53:
                        {
                          CLLoop RESULT = null;
        int for_while_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int for_while_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLForWhileLoop for_while_loop = (CLForWhileLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = for_while_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 52:
                        {
                          CLLoop RESULT = null;
        int for_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int for_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLForLoop for_loop = (CLForLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = for_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 51:
                        {
                          CLLoop RESULT = null;
        int while_loopleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int while_loopright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLWhileLoop while_loop = (CLWhileLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = while_loop; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(18, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 50:
                        {
                          CLElsePart RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int thenpartleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int thenpartright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement thenpart = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int morepartleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int morepartright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLElsePart morepart = (CLElsePart)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLElsePart(cond, thenpart, morepart); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(17, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 49:
                        {
                          CLElsePart RESULT = null;
        int elsepartleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int elsepartright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement elsepart = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLElsePart(elsepart); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(17, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 48:
                        {
                          CLElsePart RESULT = null;
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(17, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 47:
                        {
                          CLConditional RESULT = null;
        int condleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int condright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLExpression cond = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int thenpartleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int thenpartright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement thenpart = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int morepartleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int morepartright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLElsePart morepart = (CLElsePart)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLConditional(cond, thenpart, morepart); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(16, 
                         ((Symbol)stack.elementAt(CUP_parser_top-4)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 46:
                        {
                          CLRemoveAssignment RESULT = null;
        int nameleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int nameright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String name = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLRemoveAssignment(name,expr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(15, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 45:
                        {
                          CLAddAssignment RESULT = null;
        int nameleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int nameright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String name = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLAddAssignment(name,expr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(14, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 44:
                        {
                          CLTypeAssignmentSeq RESULT = null;
        int assignpleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int assignpright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment assignp = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new CLTypeAssignmentSeq(assignp, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(13, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 43:
                        {
                          CLTypeAssignmentSeq RESULT = null;
        int commapleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int commapright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatementSeperator commap = (CLStatementSeperator)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int assignpleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int assignpright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment assignp = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new CLTypeAssignmentSeq(assignp, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(13, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 42:
                        {
                          CLTypeAssignmentSeq RESULT = null;
        int definesleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int definesright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLTypeAssignment defines = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int deleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int deright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatementSeperator d = (CLStatementSeperator)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new CLTypeAssignmentSeq(defines, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(13, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 41:
                        {
                          CLTypeAssignmentSeq RESULT = null;
        int definesleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int definesright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignment defines = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int deleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int deright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatementSeperator d = (CLStatementSeperator)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int assignleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int assignright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment assign = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLTypeAssignmentSeq(defines, assign); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(13, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 40:
                        {
                          CLTypeAssignmentSeq RESULT = null;
        int assignments_cleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int assignments_cright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignmentSeq assignments_c = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int sepleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int sepright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatementSeperator sep = (CLStatementSeperator)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int assignleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int assignright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment assign = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new CLTypeAssignmentSeq(assignments_c,assign);
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(13, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 39:
                        {
                          CLTypeAssignment RESULT = null;
        int var_nameleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int var_nameright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String var_name = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int type_listleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int type_listright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLType type_list = (CLType)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLTypeAssignment(var_name, type_list); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(12, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 38:
                        {
                          CLDefinitionAssignment RESULT = null;
        int variableleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int variableright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignment variable = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expressionleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expressionright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expression = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLDefinitionAssignment(variable,expression); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(11, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 37:
                        {
                          CLDefinitionAssignment RESULT = null;
        int variableleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int variableright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String variable = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int expressionleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int expressionright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expression = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLDefinitionAssignment(variable,expression); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(11, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 36:
                        {
                          CLCallUpdate RESULT = null;
        int callleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int callright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLCall call = (CLCall)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLCallUpdate(call, expr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(10, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 35:
                        {
                          CLSelectionUpdate RESULT = null;
        int sel_rootleft = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int sel_rootright = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLSelection sel_root = (CLSelection)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int exprleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int exprright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression expr = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLSelectionUpdate(sel_root, expr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(9, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 34:
                        {
                          CLConstruction RESULT = null;
        int arg1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int arg1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String arg1 = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int arg2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int arg2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression arg2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLConstruction(arg1, arg2); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(8, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 33:
                        {
                          CLConstruction RESULT = null;
        int arg1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int arg1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        CLTypeAssignment arg1 = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int arg2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int arg2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression arg2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLConstruction(arg1, arg2); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(8, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 32:
                        {
                          CLConstruction RESULT = null;
        int arg1left = ((Symbol)stack.elementAt(CUP_parser_top-2)).left;
        int arg1right = ((Symbol)stack.elementAt(CUP_parser_top-2)).right;
        String arg1 = (String)((Symbol)stack.elementAt(CUP_parser_top-2)).value;
        int arg2left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int arg2right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression arg2 = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLConstruction(arg1, arg2); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(8, 
                         ((Symbol)stack.elementAt(CUP_parser_top-2)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 31:
                        {
                          CLValueAssignment RESULT = null;
        int culeft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int curight = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLCallUpdate cu = (CLCallUpdate)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = cu; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(7, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 30:
                        {
                          CLValueAssignment RESULT = null;
        int suleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int suright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLSelectionUpdate su = (CLSelectionUpdate)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = su; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(7, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 29:
                        {
                          CLValueAssignment RESULT = null;
        int ccleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int ccright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLConstruction cc = (CLConstruction)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = cc; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(7, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 28:
                        {
                          CLAssignment RESULT = null;
        int remleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int remright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLRemoveAssignment rem = (CLRemoveAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = rem; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(6, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 27:
                        {
                          CLAssignment RESULT = null;
        int addleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int addright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAddAssignment add = (CLAddAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = add; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(6, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 26:
                        {
                          CLAssignment RESULT = null;
        int decleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int decright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTypeAssignment dec = (CLTypeAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = dec; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(6, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 25:
                        {
                          CLAssignment RESULT = null;
        int defleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int defright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLDefinitionAssignment def = (CLDefinitionAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = def; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(6, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 24:
                        {
                          CLAssignment RESULT = null;
        int assleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int assright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLValueAssignment ass = (CLValueAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = ass; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(6, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 23:
                        {
                          CLStatementSeperator RESULT = null;
        int left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        int linenr = ((int)((Symbol)stack.elementAt(CUP_parser_top-0)).value);
		 RESULT = new CLNewLine(linenr); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(63, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 22:
                        {
                          CLStatementSeperator RESULT = null;
        int left = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        String leftbrace = (String)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLDelimiter(leftbrace); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(63, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 21:
                        {
                          CLOperatorDeclaration RESULT = null;
        int fleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLFunctionDeclaration f = (CLFunctionDeclaration)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = f; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(66, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 20:
                        {
                          CLOperatorDeclaration RESULT = null;
        int fleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int fright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLProcedureDeclaration f = (CLProcedureDeclaration)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = f; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(66, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 19:
                        {
                          CLImport RESULT = null;
        int eleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int eright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression e = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLImport(e); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(65, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 18:
                        {
                          CLReturn RESULT = null;
        int cv_valueleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int cv_valueright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLExpression cv_value = (CLExpression)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLReturn(cv_value); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(64, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 17:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatementSeperator s1 = (CLStatementSeperator)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 16:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLOperatorDeclaration s1 = (CLOperatorDeclaration)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 15:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLImport s1 = (CLImport)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 14:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLReturn s1 = (CLReturn)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 13:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLCriticalSection s1 = (CLCriticalSection)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 12:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLTrigger s1 = (CLTrigger)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 11:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLLoop s1 = (CLLoop)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 10:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLConditional s1 = (CLConditional)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 9:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLAssignment s1 = (CLAssignment)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 8:
                        {
                          CLStatement RESULT = null;
        int s1ft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int s1right = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLProcedureCall s1 = (CLProcedureCall)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		s1.SetPosition(s1ft,s1right); RESULT=s1; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(5, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 7:
                        {
                          CLStatementSeq RESULT = null;
        int statementleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int statementright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatement statement = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		 RESULT = new CLStatementSeq(statement, null); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(4, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 6:
                        {
                          CLStatementSeq RESULT = null;
        int statementsleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int statementsright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatementSeq statements = (CLStatementSeq)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
        int statementleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int statementright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatement statement = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new CLStatementSeq(statements, statement); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(4, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 5:
                        {
                          CLStatement RESULT = null;
        int statementslistleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int statementslistright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatementSeq statementslist = (CLStatementSeq)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT=statementslist; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(3, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 4:
                        {
                          CLPackage RESULT = null;
        int package_nameleft = ((Symbol)stack.elementAt(CUP_parser_top-11)).left;
        int package_nameright = ((Symbol)stack.elementAt(CUP_parser_top-11)).right;
        CLStringLiteral package_name = (CLStringLiteral)((Symbol)stack.elementAt(CUP_parser_top-11)).value;
        int globalsleft = ((Symbol)stack.elementAt(CUP_parser_top-8)).left;
        int globalsright = ((Symbol)stack.elementAt(CUP_parser_top-8)).right;
        CLTypeAssignmentSeq globals = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-8)).value;
        int localsleft = ((Symbol)stack.elementAt(CUP_parser_top-3)).left;
        int localsright = ((Symbol)stack.elementAt(CUP_parser_top-3)).right;
        CLTypeAssignmentSeq locals = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-3)).value;
        int programleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int programright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement program = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLPackage(package_name, globals, locals, 
											 program); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(2, 
                         ((Symbol)stack.elementAt(CUP_parser_top-12)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 3:
                        {
                          CLPackage RESULT = null;
        int package_nameleft = ((Symbol)stack.elementAt(CUP_parser_top-7)).left;
        int package_nameright = ((Symbol)stack.elementAt(CUP_parser_top-7)).right;
        CLStringLiteral package_name = (CLStringLiteral)((Symbol)stack.elementAt(CUP_parser_top-7)).value;
        int globalsleft = ((Symbol)stack.elementAt(CUP_parser_top-4)).left;
        int globalsright = ((Symbol)stack.elementAt(CUP_parser_top-4)).right;
        CLTypeAssignmentSeq globals = (CLTypeAssignmentSeq)((Symbol)stack.elementAt(CUP_parser_top-4)).value;
        int programleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int programright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLStatement program = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		 RESULT = new CLPackage(package_name, globals, program); 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(2, 
                         ((Symbol)stack.elementAt(CUP_parser_top-8)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 2:
                        {
                          CLProgram RESULT = null;
        int programleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int programright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLStatement program = (CLStatement)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = program; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(1, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

            case 1:
                        {
                          object RESULT = null;
        int program_rootleft = ((Symbol)stack.elementAt(CUP_parser_top-1)).left;
        int program_rootright = ((Symbol)stack.elementAt(CUP_parser_top-1)).right;
        CLProgram program_root = (CLProgram)((Symbol)stack.elementAt(CUP_parser_top-1)).value;
		RESULT = program_root; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(0, 
                         ((Symbol)stack.elementAt(CUP_parser_top-1)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, RESULT);
                         CUP_parser_parser.done_parsing();
                         return CUP_parser_result;
            }

            case 0:
                        {
                          CLProgram RESULT = null;
        int packageleft = ((Symbol)stack.elementAt(CUP_parser_top-0)).left;
        int packageright = ((Symbol)stack.elementAt(CUP_parser_top-0)).right;
        CLPackage package = (CLPackage)((Symbol)stack.elementAt(CUP_parser_top-0)).value;
		RESULT = package; 
                          Symbol CUP_parser_result;
                          CUP_parser_result = new Symbol(1, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).left, 
                         ((Symbol)stack.elementAt(CUP_parser_top-0)).right, (System.Object)RESULT);
                          return CUP_parser_result;
            }

          default:
            throw new System.Exception(
               "Invalid action number found in internal parse table");

        }
    }
}

}
