/*
 * Evaluates one comparison, such as "x>=10", against a numeric fact. parseExpression scans the
 * characters and sorts them onto two stacks, operand text and operator text. When the last
 * character is reached, checkTail hands both stacks to calculatePerfomance. That method pops one
 * operator and the operand before it, turns a letter into the fact and digits into a double, and
 * applies ==, != or a mix of <, > and =.
 */
using System.Collections;
using System.Collections.Generic;

namespace PELRILOR.BusinessPackage.Imp
{
    public class ExpressionParser
    {
        /// <summary>
        /// This is the single instance held by the class; the private constructor means only code
        /// inside this class can create one.
        /// </summary>
        static ExpressionParser parser = new ExpressionParser();
        private ExpressionParser() { }

        public ExpressionParser getInstance()
        {
            return parser;
        }

        /// <summary>
        /// parse limitation; 
        /// </summary>
        /// <param name="fact"></param>
        /// <param name="expression"></param>
        /// <returns></returns>
        public bool fireRule(string expression, double fact)
        {
            expression = expression.Replace("\n|\r", "").Trim();
            char[] chars = expression.ToCharArray();
            return parseExpression(fact, chars);
        }

        private bool parseExpression(double fact, char[] chars)
        {
            // result starts true and is only changed at the last character, so an empty expression
            // returns true.
            bool result = true;
            string current_op = "";
            string current_operator = "";
            // Despite the names, operandsStack receives operator text from current_operator, and
            // operatorsStack receives operands. checkTail takes them in swapped parameter order,
            // so inside calculatePerfomance each name matches its contents.
            Stack<string> operandsStack = new Stack<string>();
            Stack<string> operatorsStack = new Stack<string>();
            for (int i = 0; i < chars.Length; i++)
            {
                char current = chars[i];
                // Digits and '.' build a number in current_op. The number is not pushed until an
                // operator character follows, or it is handed straight to checkTail as the final
                // operand.
                if (char.IsDigit(current) || current == '.')
                {
                    if (!current_operator.Equals(""))
                    {
                        operandsStack.Push(current_operator);
                        current_operator = "";
                    }
                    current_op += current;
                    result = checkTail(fact, operandsStack, operatorsStack, chars.Length, current_op, result, i);
                }
                else if (char.IsLetter(current))
                {
                    if (!current_operator.Equals(""))
                    {
                        operandsStack.Push(current_operator);
                        current_operator = "";
                    }
                    // Each letter is one operand standing for the fact and is pushed at once.
                    current_op = current.ToString();

                    result = checkTail(fact, operandsStack, operatorsStack, chars.Length, current_op, result, i);
                    operatorsStack.Push(current_op);
                    current_op = "";
                    
                }
                else
                {
                    // An operator character closes any pending number before it starts or extends
                    // current_operator, so ">" then "=" become ">=".
                    if (!current_op.Equals(""))
                    {
                        result = checkTail(fact, operandsStack, operatorsStack, chars.Length, current_op, result, i);
                        operatorsStack.Push(current_op);
                        current_op = "";
                    }
                    current_operator += current;
                }

            }
            return result;
        }

        private bool checkTail(double fact, Stack<string> operatorsStack, Stack<string> operandsStack, int chars_length, string operand, bool result, int i)
        {
            // Trace for "x>=10" with fact 12: "x" is pushed, ">=" collects, then at the final '0'
            // current_op is "10" and the comparison 12 >= 10 runs.
            if (i == chars_length - 1)
            {
                result = result && calculatePerfomance(operatorsStack, operandsStack, operand, fact);
            }
            return result;
        }

        private bool calculatePerfomance(Stack<string> operatorsStack, Stack<string> operandsStack, string currentOperand, double fact)
        {
            // Pops the operator pushed before the last operand, and then the operand that came
            // before that operator.
            string operat = operatorsStack.Pop().Trim();
            double prev_operand = coverOperandToDouble(operandsStack.Pop(), fact);
            double cur_operand = coverOperandToDouble(currentOperand, fact);
            bool result = true;

            if ("==".Equals(operat))
            {
                return prev_operand == cur_operand;
            }
            else if ("!=".Equals(operat))
            {
                return prev_operand != cur_operand;
            }
            else
            {
                // Characters other than <, = and > are passed over. For ">=" with 12 vs 10, '>'
                // sets true and '=' is skipped. With 10 vs 10, '>' gives false, then '=' replaces
                // it with equality, giving true.
                foreach (char o in operat.ToCharArray())
                {
                    switch (o)
                    {
                        case '<':
                            result &= prev_operand < cur_operand;
                            break;
                        case '=':
                            if (result)
                                continue;
                            result = prev_operand == cur_operand;
                            break;
                        case '>':
                            result &= prev_operand > cur_operand;
                            break;
                    }
                }
                // When the checks of an operator containing '=' fail, equality of the two operands still yields true.
                if (!result && operat.IndexOf('=') >= 0)
                {
                    //有可能是等于的情况
                    result = prev_operand == cur_operand;
                }
            }

            return result;

        }

        private double coverOperandToDouble(string operand, double fact)
        {
            // A leading letter means the operand is the fact. Otherwise double.Parse uses the
            // current culture and throws FormatException on text it cannot read.
            if (char.IsLetter(operand.ToCharArray()[0]))
            {
                return fact;
            }
            return double.Parse(operand);
        }


    }
}
