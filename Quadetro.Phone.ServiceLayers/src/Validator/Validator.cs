/*
 * Checks a shipment number against the configured schemes. A scheme applies when its update-entity
 * and product-group lists allow the given values. Its format regex must find text in the number,
 * and each of its nonzero-priority properties must evaluate to its expected result. Property
 * formulas are "|"-separated tokens in which "__IN" stands for the matched text.
 * BuildFormulaExpressionTree turns them into a Tree with an operator stack and an operand stack,
 * and EvaluateAdvanced walks that tree recursively, producing strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Quadetro.Phone.Model.Settings;
using Quadetro.Phone.ServiceLayers.Settings;

namespace Quadetro.Phone.ServiceLayers.Validator
{
    public class Validator : IValidator
    {
        private List<Scheme> _schemeList;
        private List<SchemeProperties> _schemePropertyList;

        /// <summary>
        /// Operator membership is a substring test on this one text. Any token found inside it,
        /// such as "EX", "ATN" or ",", counts as an operator.
        /// </summary>
        private string allowedValues = "+,-,*,/,REGEX,REGEXBOL,MOD,ATN,__POS,__ATN";

        public Validator(ISettingsProvider settingsProvider)
        {
            // The scheme lists are read once here, so later changes to the settings are not seen
            // by this instance.
            _schemeList = settingsProvider.GetQuadetroSettings().Schemes;
            _schemePropertyList = settingsProvider.GetQuadetroSettings().SchemesProperties;
        }

        /// <summary>
        /// Returns true when any applicable scheme accepts the number. Each accepting scheme
        /// replaces shipmentNum with its matched text, and later schemes then test that shortened
        /// value. An exception anywhere, such as a null argument, makes the whole call return
        /// false, even after an earlier success.
        /// </summary>
        public bool ValidShipmentNum(string updateEntity, string productGroup, ref string shipmentNum)
        {
            bool success = false;
            Tree tempTree = null;
            string computedValue = string.Empty;
            string evalValue = string.Empty;
            bool match = false;
            string matchExpression = string.Empty;
            List<SchemeProperties> matchingSchemePropertyList = new List<SchemeProperties>();

            try
            {
                // "*" matches everything. Otherwise the test is a case-insensitive substring
                // check: an UpdateEntities value "PICKUP,DELIVERY" accepts "delivery".
                foreach (var scheme in _schemeList.Where(s => (s.UpdateEntities == "*" || s.UpdateEntities.ToUpper().Contains(updateEntity.ToUpper())) && (s.ProductGroups == "*" || s.ProductGroups.ToUpper().Contains(productGroup.ToUpper()))).ToList())
                {
                    matchExpression = string.Empty;
                    match = false;
                    // Properties with Priority 0 are skipped. The rest keep their list order and
                    // are not sorted by priority.
                    matchingSchemePropertyList = _schemePropertyList.Where(s => s.SchemeId == scheme.Id && s.Priority != 0).ToList();

                    // Only the first match is used. An empty or whitespace-only match is treated
                    // as no match below.
                    var whatBox = Regex.Match(shipmentNum, scheme.FormatRegExpression);
                    if (whatBox.Success)
                    {
                        matchExpression = whatBox.Value;
                    }

                    if (!string.IsNullOrWhiteSpace(matchExpression))
                    {
                        foreach (var property in matchingSchemePropertyList)
                        {
                            // An expected result containing "|" is itself a formula to evaluate.
                            // Otherwise it is compared as literal text.
                            if (property.ExpectedResult.Contains("|"))
                            {
                                tempTree = BuildFormulaExpressionTree(matchExpression, property.ExpectedResult, allowedValues);
                                evalValue = EvaluateAdvanced(tempTree, allowedValues);
                            }
                            else
                            {
                                evalValue = property.ExpectedResult;
                            }

                            tempTree = BuildFormulaExpressionTree(matchExpression, property.PropertyValue, allowedValues);
                            computedValue = EvaluateAdvanced(tempTree, allowedValues);
                            // A blank computed value never passes. This matters because
                            // EvaluateAdvanced returns an empty string for any evaluation error.
                            if ((computedValue == evalValue) & (!computedValue.Trim().Equals("")))
                            {
                                match = true;
                            }
                            else
                            {
                                // The first failing property rejects the scheme. A scheme with no
                                // qualifying properties also never matches, because match was
                                // reset to false and the loop does not run.
                                match = false;
                                break;
                            }
                        }

                        if (match)
                        {
                            shipmentNum = matchExpression;
                            success = true;
                        }
                    }

                } // get next scheme
            }
            catch (Exception)
            {
                success = false;
            }

            return success;
        }


        /// <summary>
        /// Converts infix tokens to a tree. "( | 2 | + | 3 | ) | * | 4" becomes "*" over the
        /// subtree "+(2, 3)" and the leaf "4". Unbalanced parentheses or an empty formula make a
        /// stack call throw, which ValidShipmentNum's catch turns into false.
        /// </summary>
        private Tree BuildFormulaExpressionTree(string inputString, string formula,
            string allowedOperators)
        {

            Stack<object> finalStack = new Stack<object>();
            Stack<object> utilStack = new Stack<object>();
            Tree exprTree = null;
            bool inner_call = false;
            string tc = null;
            Tree temp_tree = null;
            // The replacement happens before splitting, so matched text that contains "|" becomes
            // several tokens.
            formula = formula.Replace("__IN", inputString);
            char[] delimiterChars = { '|' };
            var words = formula.Split(delimiterChars);
            foreach (string word in words)
            {
                string str_tree = word.Trim();
                if (!string.IsNullOrEmpty(str_tree))
                {
                    if (str_tree == "(")
                    {
                        exprTree = new Tree(str_tree);
                        utilStack.Push(exprTree);
                    }
                    else if (allowedOperators.Contains(str_tree))
                    {
                        exprTree = new Tree(str_tree);
                        tc = "";
                        if (utilStack.Count > 0)
                        {
                            tc = ((Tree)utilStack.Peek()).RootValueString();
                        }

                        // tc is never null here, because it starts as "", so the non-short-circuit
                        // "|" cannot fail. Named operators such as REGEX, MOD and __POS rank 0,
                        // below "+" and "-". In "X | __POS | 2 | + | 1", the "+" is pushed above
                        // __POS, so 2 + 1 becomes __POS's operand.
                        if (string.IsNullOrEmpty(tc) | tc.Equals("(") | Priority(tc) < Priority(str_tree))
                        {
                            utilStack.Push(exprTree);
                        }
                        else
                        {
                            if (utilStack.Count > 0)
                            {
                                // A top of equal or higher rank is popped before the new
                                // operator is pushed.
                                if ((tc != "(") & Priority(tc) >= Priority(str_tree))
                                {
                                    inner_call = true;
                                }
                                else
                                {
                                    inner_call = false;
                                }
                            }
                            else
                            {
                                inner_call = false;
                            }

                            // Popping every operator of equal or higher rank makes operators of
                            // one rank group from the left: "8 | - | 3 | - | 1" builds (8 - 3) -
                            // 1.
                            while (inner_call)
                            {
                                PopConnectPush(ref utilStack, ref finalStack);
                                if (utilStack.Count > 0)
                                {
                                    if ((utilStack.Peek().ToString() != "(")
                                        & Priority(utilStack.Peek().ToString()) >= Priority(str_tree))
                                    {
                                        inner_call = true;
                                    }
                                    else
                                    {
                                        inner_call = false;
                                    }
                                }
                                else
                                {
                                    inner_call = false;
                                }

                            }

                            utilStack.Push(exprTree);
                        }
                    } // End else
                    else if (str_tree.Equals(")"))
                    {
                        // Operators are reduced until the matching "(", which is then discarded. A
                        // ")" without an opening "(" empties the stack, and Peek throws.
                        temp_tree = (Tree)utilStack.Peek();
                        while (!temp_tree.RootValueString().Equals("("))
                        {
                            PopConnectPush(ref utilStack, ref finalStack);
                            temp_tree = (Tree)utilStack.Peek();
                        }
                        utilStack.Pop();
                    }
                    else
                    {
                        // Any other token becomes a leaf, including the substituted input text and
                        // regex patterns.
                        exprTree = new Tree(str_tree);
                        finalStack.Push(exprTree);
                    }
                }
            } // End foreach

            // Now Pop all elements from the temporary stack and connect it to 
            // tree
            while (utilStack.Count > 0)
            {
                PopConnectPush(ref utilStack, ref finalStack);
            }
            // The top of the operand stack is the complete expression.
            return (Tree)finalStack.Pop();
        }


        /// <summary>
        /// Combines the newest operator with the two newest subtrees, taking the right operand
        /// first because it was pushed last, and pushes the result back as one subtree. Fewer than
        /// two subtrees makes Pop throw.
        /// </summary>
        private void PopConnectPush(ref Stack<object> opsStack, ref Stack<object> treeStack)
        {

            Tree tmp_tree = null; object object_check_right = null;
            object object_check_left = null;

            tmp_tree = (Tree)opsStack.Pop();

            object_check_right = treeStack.Pop();
            tmp_tree.AddtoTree(object_check_right);

            object_check_left = treeStack.Pop();
            tmp_tree.AddtoTree(object_check_left);

            treeStack.Push(tmp_tree);
        }


        /// <summary>
        /// "*" and "/" rank 10, "+" and "-" rank 5, the empty string ranks -10, and every other
        /// operator ranks 0.
        /// </summary>
        private short Priority(string Input)
        {
            short priorityvalue = 0;

            switch (Input)
            {
                case "*":
                    priorityvalue = 10;
                    break;
                case "/":
                    priorityvalue = 10;
                    break;
                case "+":
                    priorityvalue = 5;
                    break;
                case "-":
                    priorityvalue = 5;
                    break;
                case "":
                    priorityvalue = -10;
                    break;
                default:
                    priorityvalue = 0;
                    break;

            }

            return priorityvalue;
        }

        /// <summary>
        /// A root that is not an operator is returned as its own text. Otherwise both children are
        /// evaluated first. Any exception, such as a parse failure, division by zero, a bad pattern
        /// or a position out of range, yields an empty string, which also makes every enclosing
        /// numeric step fail. Operators in the allowed list without a case below, such as ATN,
        /// yield an empty string.
        /// </summary>
        private string EvaluateAdvanced(Tree tree, string allowedExpressions)
        {

            var result = string.Empty;
            try
            {
                if (!allowedExpressions.Contains(tree.RootValueString()))
                {
                    result = tree.RootValueString();
                    return result;
                }
                switch (tree.RootValueString())
                {
                    case "+":
                        // Integer arithmetic on long values, so "/" truncates: 7 / 2 gives "3".
                        result = (long.Parse(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions)) + long.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions))).ToString();
                        break;
                    case "-":
                        result = (long.Parse(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions)) - long.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions))).ToString();
                        break;
                    case "*":
                        result = (long.Parse(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions)) * long.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions))).ToString();
                        break;
                    case "/":
                        result = (long.Parse(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions)) / long.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions))).ToString();
                        break;
                    case "REGEXBOL":
                        // REGEXBOL returns "1" or "0" for whether the right operand's pattern
                        // matches the left operand's text. REGEX below returns the matched text,
                        // or an empty string.
                        var whatMatch = Regex.Match(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions).ToString(), @EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions).ToString());
                        if (whatMatch.Success)
                        {
                            result = "1";
                            break;
                        }
                        result = "0";
                        break;

                    case "REGEX":
                        var match = Regex.Match(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions).ToString(), @EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions).ToString());
                        if (match.Success)
                        {
                            result = match.Value;
                            break;
                        }
                        result = string.Empty;
                        break;
                    case "MOD":
                        // Computed on double values: 17 MOD 5 gives "2".
                        result = (double.Parse(EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions)) % double.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions))).ToString();
                        break;
                    case "__POS":
                        // The right operand is a 1-based position within the left operand's text:
                        // position 3 in "AB7CD" gives "7".
                        int position = (int.Parse(EvaluateAdvanced((Tree)tree.Root.RightNode.Value, allowedExpressions)) - 1);
                        result = EvaluateAdvanced((Tree)tree.Root.LeftNode.Value, allowedExpressions).Substring(position, 1).ToString();
                        break;
                    case "__ATN":
                        result = string.Empty;
                        break;
                }
            }
            catch (Exception)
            {
                return string.Empty;
            }
            return result;
        }
    }
}
