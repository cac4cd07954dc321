/*
 * Converts raw sensor readings into rounded physical quantities: ADC counts into torque, voltage
 * and current, and pulse counts over a microsecond interval into rotational speed. It then
 * combines these into mechanical power, electrical power, speed per volt and efficiency. Each
 * method rounds to the requested decimals, so chained results carry that rounding forward.
 */
using System;

namespace cyvoZa.Formulas
{

    class DynoFormulas
    {
        public float AngularSpeed(long delta_t, int delta_count, int ppr, float speed_ratio, int decimals)
        {

           // The 1000000f factor treats delta_t as microseconds, giving pulses per second, and ×60
           // gives per minute. The expression is float from the first operand, so delta_count/ppr
           // is not truncated. Example: delta_t=100000, count=50, ppr=100, ratio=1 gives
           // 60·10·50/100 = 300. A delta_t of 0 yields infinity.
           float m_fAngspeed = 60f * (1000000f/ delta_t) * delta_count / ppr * speed_ratio;
           return (float)(Math.Round(m_fAngspeed, decimals));
        }

        public float TorqueTransducer(int raw_val, float ref_vol, float voltagedivider_factor, int adc_bits, float scale_factor, float unit_factor, int decimals)
        {
            float m_fTorque;
            float steps;
            // Full-scale step count, e.g. 12 bits gives 4096, so raw 2048 at 3.3 V is 1.65 V
            // before the factors.
            steps = (float)Math.Pow(2, adc_bits);
            m_fTorque = raw_val * ref_vol / steps * unit_factor * scale_factor * voltagedivider_factor;
            return (float)(Math.Round(m_fTorque, decimals));
        }

        public float MechanicalPower(float angular_speed, float torque, float torque_unit_factor,float power_unit_factor,int decimals)
        {
            // 0.10472 is 2π/60, turning revolutions per minute into radians per second before
            // multiplying by torque.
            float m_fMechanicalpower = angular_speed*0.10472f * (torque/torque_unit_factor) * power_unit_factor;
            return (float)(Math.Round(m_fMechanicalpower, decimals));
        }

        public float Voltage(int raw_val, float ref_vol, int adc_bits, float scale_factor, int decimals)
        {
            float voltage, adc_steps, voltage_divider;
            adc_steps = (float)Math.Pow(2, adc_bits);
            voltage_divider = raw_val * ref_vol / adc_steps;
            voltage = voltage_divider * scale_factor;
            return (float)(Math.Round(voltage, decimals));
        }

        public float Current(int offset,int raw_val, float ref_vol, int adc_bits, float scale_factor, int decimals)
        {
            float current, adc_steps, voltage;

            adc_steps = (float)Math.Pow(2, adc_bits);
            // The offset is removed first, so a raw value equal to it reads zero and values below
            // it read negative.
            voltage = (raw_val-offset) * ref_vol / adc_steps;
            current = voltage * scale_factor;
            return (float)(Math.Round(current, decimals));
        }

        public float Kv(float voltage, float angularspeed, int decimals)
        {
            // A zero voltage produces infinity or NaN here, because no guard is applied.
            float kv = angularspeed / voltage;
            return (float)(Math.Round(kv, decimals));

        }

        public float ElectricalPower(float voltage, float current, float power_unit_factor, int decimals)
        {
            float electricalpower = voltage * current * power_unit_factor;
            return (float)(Math.Round(electricalpower, decimals));
        }

        public float Efficiency(float mechanicalpower, float electricalpower, int decimals)
        {
            float efficiency;
            // Non-positive electrical power returns 0 instead of dividing.
            if (electricalpower <= 0) { return 0; }
            efficiency = mechanicalpower / electricalpower * 100f;
            return (float)Math.Round(efficiency, decimals);
        }


    }
}
