using System;

/// <summary>
/// Holds the settings for one renaming rule. Which of the three values are used depends on
/// ConditionType.
/// </summary>
public struct ConditionValue
  {
        /// <summary>
        /// 转换类型
        /// </summary>
        public int ConditionType;

        /// <summary>
        /// 值1
        /// </summary>
        public Object Value1;

        /// <summary>
        /// 值2
        /// </summary>
        public Object Value2;

        /// <summary>
        /// 值3
        /// </summary>
        public object Value3; 
    }
